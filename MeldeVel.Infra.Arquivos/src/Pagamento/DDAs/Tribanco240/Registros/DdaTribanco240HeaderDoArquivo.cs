/*
 * Describes the 240-character file header line for FileHelpers. Fields are read in declaration
 * order, each taking the width in its FieldFixedLength, and the widths add up to exactly 240. The
 * reader recognises this record by the 63400000 prefix spanning the first three fields. Of its
 * parsed values it uses only DataDeGeracao and HoraDaGeracao, to set the file date.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord()]
    public class DdaTribanco240HeaderDoArquivo
    {

        #region Campos utilizados de 1 a 240 posicoes com os seguintes valores por informacao       

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;                    // 001 a 003 

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;                     // 004 a 007 'Codigo do lote  

        /// <summary>
        /// The "0" initializer matters only for instances built in code, since reading assigns each
        /// field from the line. The same holds for LayoutArquivo and CodigoDoRetorno.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "0";    // 008 a 008 

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;    // 009 a 017 

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public Int32 TipoDaInscricaoDaEmpresa;       // 018 

        /// <summary>
        /// Only 14 digits here. The batch headers use 15, and the reader takes the last 14 of
        /// those.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;       // 019 , 032 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco; // 033 a 052 

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; // 053 a 057 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgencia; // 058 

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;  // 059 a 070 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;  // 071 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac; // 072 

        [FieldFixedLength(30)]
        public string NomeDaEmpresa; // 073 a 102 

        [FieldFixedLength(30)]
        public string NomeDoBanco; // 103 a 132 

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2; // 133 a 142 

        /// <summary>
        /// Kept as text because the reader joins it with HoraDaGeracao and parses both as "ddMMyyyy
        /// HHmmss". It must hold day, month and four-digit year with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataDeGeracao; // 143 a 150 

        /// <summary>
        /// Six digits in 24-hour form, hours then minutes then seconds, matching the HHmmss part of
        /// the parse.
        /// </summary>
        [FieldFixedLength(6)]
        public string HoraDaGeracao; // 151 a 156 

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialArquivo; // 157 a 162 

        /// <summary>
        /// Three characters parsed into an int, so a zero-filled value reads as 0.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 LayoutArquivo = 0; // 163 a 165 

        [FieldFixedLength(1)]
        public Int32 CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno); // 166 a 166 

        /// <summary>
        /// Trailing filler that brings the record from column 167 up to 240. A shorter or longer
        /// width would shift or break the fixed-length parse.
        /// </summary>
        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3; // 167 a 240 

        #endregion
    }
}

/*
 * Maps the file header record for FileHelpers, record type 0. It carries the company registration,
 * agreement code, agency and account, company and bank names, return code, generation date and
 * time, file sequence number and layout number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// File header of 240 characters: the record type in column 8 and the return code in column
    /// 143, as in FEBRABAN's CNAB 240.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediRegistroHeaderArquivo
    {
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "0";

        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos1;

        /// <summary>
        /// Int32 in one column at 18, unlike the registration number that follows as 14 characters
        /// of text in columns 19 to 32.
        /// </summary>
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public Int32 TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String CodigoConvenioNoBanco;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String DigitoAgencia;

        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrente;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String DigitoContaCorrente;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Dac;

        /// <summary>
        /// Neither name has FieldAlign, so FileHelpers' default left alignment with space padding
        /// applies.
        /// </summary>
        [FieldFixedLength(030)]
        public String NomeDaEmpresa;

        [FieldFixedLength(030)]
        public String NomeDoBanco;

        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos2;
        /// <summary>
        /// Defaults to the numeric value of EnumTipoDeArquivo.Retorno, in a field one column wide.
        /// </summary>
        [FieldFixedLength(001)]
        public Int32 CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno);

        /// <summary>
        /// Date and time stay as 8- and 6-character text in columns 144 to 157, with no date
        /// conversion.
        /// </summary>
        [FieldFixedLength(008)]
        public String DataDeGeracao;

        [FieldFixedLength(006)]
        public String HoraDaGeracao;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroSequencialArquivo;

        /// <summary>
        /// Columns 164 to 166 as a zero-padded Int32, after the sequence number in 158 to 163; 74
        /// blanks then close the record at 240.
        /// </summary>
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 LayoutArquivo;

        [FieldFixedLength(074)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos3;


    }
}

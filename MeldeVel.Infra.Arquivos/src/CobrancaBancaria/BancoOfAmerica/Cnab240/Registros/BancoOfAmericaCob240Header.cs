using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// ----------------------------------------------
    /// REGISTRO HEADER DE ARQUIVO - TIPO 0
    /// Este registro identifica o inicio do arquivo de remessa.
    /// ----------------------------------------------
#nullable disable
    [FixedLengthRecord]
    public class BancoOfAmericaCob240Header
    {
        //posição 001 a 003 - Código do Banco na Compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //posição 004 a 007 - Lote de Serviço
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// posição 008 - Record type 0 marks the file header.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //posição 009 a 017 - Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //posição 018 a 018 - Tipo de Inscrição
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        //posição 019 a 032 - Numero de Inscrição
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        //posição 033 a 052 - Codigo do Convenio
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        //posição 053 a 057 - Agencia Mantenedora
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //posição 058 a 058 - Dígito da Agencia
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        //posição 059 a 070 - 
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;
        //posição 071 a 071 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        //posição 072 a 072 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        //posição 073 a 102 - 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //posição 103 a 132 - 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //posição 133 a 142 - 
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //posição 143 a 143 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        //posição 144 a 151 - 
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public DateTime DataGeracao;

        //posição 152 a 157 - 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        /// <summary>
        /// posição 158 a 163 - The file sequence number, right-aligned and zero-padded. A value
        /// longer than 6 digits does not fit the field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// posição 164 a 166 - The layout version.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "103";

        /// <summary>
        /// posição 167 a 171 - Five columns filled with zeros. If the field is left null, the zero
        /// padding fills it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// posição 172 a 240 - Trailing blanks. Its width of 69 is what brings the record total to
        /// exactly 240 columns.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


    }
#nullable enable
}

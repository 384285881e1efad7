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

        //posição 008 a 016 - Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //posição 017 a 017 - Tipo de Inscrição
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        //posição 018 a 031 - Numero de Inscrição
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        //posição 032 a 051 - Codigo do Convenio
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        //posição 052 a 056 - Agencia Mantenedora
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //posição 057 a 057 - Dígito da Agencia
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        //posição 058 a 069 - 
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;
        //posição 070 a 070 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        //posição 071 a 071 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        //posição 072 a 101 - 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //posição 102 a 131 - 
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //posição 132 a 141 - 
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //posição 142 a 142 - 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        //posição 143 a 150 - 
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public DateTime DataGeracao;

        //posição 151 a 156 - 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        /// <summary>
        /// posição 157 a 162 - The file sequence number, right-aligned and zero-padded. A value
        /// longer than 6 digits does not fit the field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// posição 163 a 167 - Five columns filled with zeros. If the field is left null, the zero
        /// padding fills it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// posição 168 a 236 - Trailing blanks. Its width of 69 is what brings the record total to
        /// exactly 240 columns. Changing any earlier width without offsetting it here shifts the
        /// record type and layout fields.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// posição 237 - Record type 0 marks the file header. It defaults here because FileHelpers
        /// writes fields in declaration order, so it must stay after Brancos3.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// posição 238 a 240 - The layout version closes the record. With the widths above summing
        /// to 237, this field ends exactly at column 240.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "103";


    }
#nullable enable
}

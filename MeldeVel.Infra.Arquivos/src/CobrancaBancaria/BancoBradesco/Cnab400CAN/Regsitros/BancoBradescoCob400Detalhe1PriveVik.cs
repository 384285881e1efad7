namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros
{
    using System;

    using FileHelpers;

    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// Layout of one detail line in an outgoing remittance file. FileHelpers reads and writes the
    /// fields in declaration order, and the widths add up to exactly 400 columns. Adding, removing,
    /// reordering or resizing a field moves every column after it, so any change must keep the
    /// total at 400. As a check, the fields run
    /// 1+36+25+8+12+26+2+10+6+13+8+2+1+6+17+45+2+14+40+40+12+8+15+2+43+6 = 400. Both dates are
    /// written as ddMMyy, so only the last two digits of the year reach the file. The title value
    /// takes 13 columns through TwoDecimalsConverter. Numeric-looking text fields are right-aligned
    /// and padded with zeros, and free-text fields are left-aligned and padded with spaces. The
    /// line must start with the record type "1".
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1PriveVik
    {
        /// <summary>
        /// TIPO DE REGISTRO = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// EMAIL DO SACADO
        /// </summary>
        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailSacado;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// ESPÉCIE DO CHEQUE 1
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieCheque1;

        /// <summary>
        /// NOSSO NÚMERO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// ESPÉCIE DO CHEQUE 2
        /// </summary>
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieCheque2;

        /// <summary>
        /// CÓDIGO DE OCORRÊNCIA
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// NÚMERO DO DOCUMENTO
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// DATA DE VENCIMENTO DO TÍTULO (NA MOEDA VÁLIDA)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
         
        /// <summary>
        /// VALOR DO TÍTULO (NA MOEDA VÁLIDA)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// ESPÉCIE DE TÍTULO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// ACEITE DO TÍTULO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// DATA DE EMISSÃO DO TÍTULO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// BAIRRO DO PAGADOR
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// TIPO DE INSCRIÇÃO DO PAGADOR
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// NÚMERO DE INSCRIÇÃO DO PAGADOR
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// NOME DO PAGADOR
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// ENDEREÇO COMPLETO
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// TELEFONE DO SACADO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Telefone;

        /// <summary>
        /// CÓDIGO DO CEP
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// CIDADE DO PAGADOR
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// UF
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(43)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO REGISTRO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

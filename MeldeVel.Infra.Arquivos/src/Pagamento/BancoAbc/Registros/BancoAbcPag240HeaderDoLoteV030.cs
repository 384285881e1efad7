/*
 * Binds a 240-character lot header line, record type 1 and layout version 030, to public fields
 * through FileHelpers in declaration order. The lot code, service type and payment form are ints
 * written as zero-padded digits; the payment date, agency, account, number and postal code are
 * strings the caller must already format, padded with zeros on the left. Text fields such as
 * company name, purpose, history complement and address are padded with spaces on the right, and
 * the widths add up to 240, as ExactLength requires when reading.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    /// Nome do Layout: PAG.03 - HEADER DE LOTE V030
    /// BANCO: 246 – BANCO BANCO ABC BRASIL, S.A.
    /// Origem: Documento de layout Banco_ABC_brasil_pag240_V080_Pag_990_lay_v1.01_08-08-2023.pdf
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240HeaderDoLoteV030
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Operation type and layout version occupy positions 9 and 14 to 16, ahead of the company
        /// data, unlike the other lot header where they come later.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "030";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Eight zero-padded characters of text with no date converter, so whoever fills it sets
        /// the date format; an empty value is written as 00000000.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Brancos3 and Brancos4 flank the account and take one space each when empty, leaving
        /// DigitoAgenciaEConta as the single check character at position 72.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoLote;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoHistorico;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}

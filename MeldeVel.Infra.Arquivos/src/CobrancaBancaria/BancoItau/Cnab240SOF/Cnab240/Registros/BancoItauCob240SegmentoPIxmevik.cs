/*
 * Describes segment P, the 240-character detail line that carries one title's collection data. It
 * holds the account, NossoNumero, document number, due date, amount, interest, discount, IOF,
 * rebate, protest and write-off fields. FileHelpers reads and writes the fields in declaration
 * order. Record type 3 and segment letter P are preset, so only the per-title fields need filling.
 * Decimal amounts go through TwoDecimalsConverter and DateTime fields through the built-in
 * ddMMyyyy converter; every other field is text padded according to its FieldAlign.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    /// <summary>
    /// Widths add up to 240 under ExactLength, so any width change must be offset elsewhere. Every
    /// later field's position depends on declaration order.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoPIxmevik
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// Five zero-padded characters, e.g. 7 becomes 00007; as a string, nothing here checks that
        /// the value is numeric.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;
        /// <summary>
        /// There is no FieldAlign, so FileHelpers' default left alignment with spaces applies,
        /// which has no effect on a single preset character.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Two characters wide, the same width as the keys of ObterAcoesDaRemessa in
        /// TabelasDoBancoItauCob240Ixmevik.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DvAgencia;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ContaCobranca;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DvConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ServicoClassificacao;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCorrespondente;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCobranca;
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBloqueto;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// Unlike DataJuros and DataDesconto1, which are strings, this DateTime cannot be left
        /// blank: an unset value is still written as 01010001.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// TwoDecimalsConverter turns the decimal into text, which is then zero-padded on the left
        /// to 15 columns. ValorDesconto1, ValorIof and ValorAbatimento use the same pairing.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDac;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DvAgenciaDac;
        /// <summary>
        /// Two characters, matching the keys of ObterEspeciesDeDocumentos, e.g. 02.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;
        /// <summary>
        /// Unlike the decimal fields in this record, JurosDia is a raw string, so the caller must
        /// supply its digits already formatted. They are only zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AutorizaPagtoParceial;
    }
}

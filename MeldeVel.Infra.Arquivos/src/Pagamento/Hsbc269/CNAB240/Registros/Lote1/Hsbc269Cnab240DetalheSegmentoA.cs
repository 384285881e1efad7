/*
 * FileHelpers record for the segment A detail line of a CNAB 240 payment lot for bank "269", with
 * the bank code, record type "3" and segment "A" preset. FileHelpers handles fields in declaration
 * order, so each field starts right after the one above it, and the widths sum to 240. Fields with
 * AlignMode.Right and '0' get zeros on the left, left-aligned text gets spaces on the right, and
 * amounts pass through TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Hsbc269Cnab240DetalheSegmentoA
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// This int has only one position, so only the values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Two zero-padded positions: instruction code 5 is written as "05".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCompensacao;

        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoAgencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string AgenciaDv;

        /// <summary>
        /// The payee account is padded to 12 positions: "12345" becomes "000000012345".
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string FavorecidoContaDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string AgComtaDv;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string NomeDoFavorecido;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string NumeroDocumentoCliente;

        /// <summary>
        /// This DateTime has no FieldConverter, so FileHelpers' default date conversion fills these
        /// 8 positions.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public DateTime DataDePagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal QuantMoeda;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string TipoMoeda = "GALTAVEX";

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPagamento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string NumeroDocumentoBanco;

        /// <summary>
        /// Unlike DataDePagamento, this is a plain string, written as given and zero-padded on the
        /// left.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataPagamentoRet;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRealPagamento;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Informacao2;

        /// <summary>
        /// The three finalidade fields are left-aligned, so a short code gets trailing spaces: "1"
        /// becomes "1 ".
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string FinalidadeDoc;

        [FieldFixedLength(5), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string FinalidadeTed;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Left)]
        public string FinalidadeComplementar;  

        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        /// <summary>
        /// These are the last ten positions, 231 to 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string OcorrenciaRetorno;
    }
}

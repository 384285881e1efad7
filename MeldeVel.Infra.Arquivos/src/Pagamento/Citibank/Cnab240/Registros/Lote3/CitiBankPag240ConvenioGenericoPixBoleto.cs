/*
 * Adds two more 240-column CNAB records that FileHelpers lays out in declaration order: a batch
 * header for layout "012" and an "N" detail segment that carries a tax payment. The header has the
 * same column widths as the "031" and "046" headers but types some fields differently. The N
 * segment records the total paid and its breakdown into tax, other entities and monetary update,
 * each money value passing through TwoDecimalsConverter before zero padding. Both records start
 * with bank "745" and the batch number in columns 4 to 7.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Same widths as the other batch headers (240 columns), but here CodigoServico is a string and
    /// FormaLancamento an int, the reverse of the "031" and "046" classes.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240HeaderDoLoteV12
    {
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')] public string CodigoBanco = "745";
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')] public int LoteServico;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public string TipoRegistro = "1";
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')] public string TipoOperacao = "C";
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public string CodigoServico;
        /// <summary>
        /// Two-column int, so 3 is written "03"; values above 99 do not fit.
        /// </summary>
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public int FormaLancamento;

        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')] public string LayoutDoLote = "012";
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoCliente;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoCliente;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CodigoConvenioBanco;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCliente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaDoCliente; 
        /// <summary>
        /// Twelve columns zero-filled on the left, like ContaCliente in the other headers.
        /// </summary>
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string ContaCosmosCliente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')] public string DigitoContaDoCliente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaConta;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeCliente;
        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')] public string Informacao1;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteLogradouro;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')] public string EnderecoClienteNumero;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteComplemento;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CidadeCliente;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Right, '0')] public string CepCliente;
        [FieldFixedLength(2)][FieldAlign(AlignMode.Left, ' ')] public string UfCliente;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
        /// <summary>
        /// Declared readonly, so code cannot reassign it after construction, unlike the writable
        /// field of the same name in the other headers.
        /// </summary>
        [FieldFixedLength(2)][FieldAlign(AlignMode.Left, ' ')] public readonly string IndicativoFormaPagamento = "01"; // 01 = Ordens de Pagamento / Crédito em Conta corrente
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string CodigosOcorrencias;
    }

    /// <summary>
    /// Detail record, type "3" and segment "N":
    /// 3+4+1+5+1+1+2+20+20+30+8+15+6+2+14+2+6+15+15+15+45+10 columns make 240.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoN1
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco = "745";
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int LoteDeServico;
        [FieldFixedLength(1)] [CampoObrigatorio] public string TipoDeRegistro = "3";
        /// <summary>
        /// Position of the record inside its batch, five zero-padded digits, e.g. 1 is written
        /// "00001".
        /// </summary>
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistroNoLote;
        [FieldFixedLength(1)] [CampoObrigatorio] public string CodigoSegmento = "N";
        /// <summary>
        /// One-digit int defaulting to 0, written as "0".
        /// </summary>
        [FieldFixedLength(1)] [CampoObrigatorio][FieldAlign(AlignMode.Right, '0')] public int TipoDeMovimento = 0;
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public string CodigoDaInstrucaoDeMovimento;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumentoEmpresa;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string NumeroDoDocumentoBanco;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeDoContribuinte;
        /// <summary>
        /// Day, month and four-digit year with no separators, filling eight columns.
        /// </summary>
        [FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoPagamento;
        /// <summary>
        /// Converted by TwoDecimalsConverter, then zero-filled on the left to 15 columns.
        /// </summary>
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTotalDoPagamento;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceitaDoTributo;
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public string TipoDeIdentificacaoDoContribuinte;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string IdentificacaoDoContribuinte;
        /// <summary>
        /// Two-column int, e.g. 7 is written "07".
        /// </summary>
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')] public int CodigoDeIdentificacaoDoTributo;
        /// <summary>
        /// Formatted as "MMyyyy", so only month and year reach the file and the day part of the
        /// DateTime is dropped on write.
        /// </summary>
        [FieldFixedLength(6)][FieldConverter(ConverterKind.Date, "MMyyyy")] public DateTime MesEAnoDeCompetencia;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorTributo;
        /// <summary>
        /// Defaults to zero, so an unset value still goes through the converter and fills its 15
        /// columns.
        /// </summary>
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDeOutrasEntidades = 0.00M;
        /// <summary>
        /// Also defaults to zero when the caller does not set it.
        /// </summary>
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal AtualizacaoMonetaria = 0.00M;
        /// <summary>
        /// Forty-five blank columns of filler before the final ten.
        /// </summary>
        [FieldFixedLength(45)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string Ocorrencias;
    }
}

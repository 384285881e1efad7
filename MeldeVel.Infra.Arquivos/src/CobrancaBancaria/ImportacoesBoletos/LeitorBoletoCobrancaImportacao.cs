/*
 * Turns the records of a boleto import file into BoletoCobracaImportacao entries. The base reader
 * class supplies the engine through CrieEngineDeGeracaoDoArquivo and passes the parsed records to
 * ConvertaListaDeRegistrosEmBoletoImportacao. The selector here routes the title line to its own
 * record type so that the conversion can skip it, and the results go into the inherited
 * LayoutLeitorBoletoImportacao.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    public class LeitorBoletoCobrancaImportacao : BaseLeitorDeArquivosBoletoImportacao
    {
        /// <summary>
        /// Fills the inherited BoletosImportacao list from the parsed records and returns that same
        /// shared layout object rather than a new one.
        /// </summary>
        protected override ILayoutLeitorBoletoImportacao ConvertaListaDeRegistrosEmBoletoImportacao(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means a second file replaces the entries from the first one instead
            // of adding to them.
            LayoutLeitorBoletoImportacao.BoletosImportacao.Clear();

            // Only data records pass this filter, so the column-title record produced by
            // RecordSelector is skipped.
            foreach (object recordObj in listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BoletoImportacaoLayout)))
            {
                // The cast cannot give null here, because the filter has already kept only records
                // of exactly this type.
                var registro = recordObj as BoletoImportacaoLayout;
                // Copies each field one to one, and only two fields are changed on the way.
                // Observacoes is trimmed, and in Uf every "NULL" is removed before the text goes
                // through GetNullIfIsEmpty, so a column holding "NULL" is treated the same as an
                // empty one.
                LayoutLeitorBoletoImportacao.BoletosImportacao.Add(new BoletoCobracaImportacao
                {
                    NossoNumero = (registro.NossoNumero),
                    Status = registro.Status,
                    BoletoGeradoPor = registro.BoletoGeradoPor,
                    BoletoSalvoServiçoMeldeVel = registro.BoletoSalvoServiçoMeldeVel,
                    CodigoAdiantamento = registro.CodigoAdiantamento,
                    CodigoContaReceber = registro.CodigoContaReceber,
                    CodigoEmpresa = registro.CodigoEmpresa,
                    CodigoMeioPagamento = registro.CodigoMeioPagamento,
                    CodigoParceiro = registro.CodigoParceiro,
                    CodigoParcela = registro.CodigoParcela,
                    ContratoBancario = registro.ContratoBancario,
                    DanfesEnviados = registro.DanfesEnviados,
                    DataDeEnvio = registro.DataDeEnvio,
                    DataDocumentoOrigem = registro.DataDocumentoOrigem,
                    DataGeracaoBoleto = registro.DataGeracaoBoleto,
                    DocOrigem = registro.DocOrigem,
                    ImpostoRetinoPagamento = registro.ImpostoRetinoPagamento,
                    JurosContratual = registro.JurosContratual,
                    JurosMoraAtraso = registro.JurosMoraAtraso,
                    JurosMoraContrato = registro.JurosMoraContrato,
                    LinhaDigitavelRecalculada = registro.LinhaDigitavelRecalculada,
                    LinhaDigitavel = registro.LinhaDigitável,
                    ModalidadeCobranca = registro.ModalidadeCobrança,
                    MoedaBoleto = registro.MoedaBoleto,
                    MoedaEstrangeira = registro.MoedaEstrangeira,
                    MultaAtraso = registro.MultaAtraso,
                    MultaContratual = registro.MultaContratual,
                    NomeFantasiaParceiro = registro.NomeFantasiaParceiro,
                    NomeParceiro = registro.NomeParceiro,
                    NumBoletosEnviados = registro.NumBoletosEnviados,
                    NumControle = registro.NumControle,
                    NumEmailsEnviados = registro.NumEmailsEnviados,
                    NumImpressao = registro.NumImpressao,
                    NumXmlEnviados = registro.NumXmlEnviados,
                    Observacoes = registro.Observacoes.Trim(),
                    OutrasTaxas = registro.OutrasTaxas,
                    ParcelasAgrupadas = registro.ParcelasAgrupadas,
                    Projeto = registro.Projeto,
                    SerialNF = registro.SerialNF,
                    Situacao = registro.Situacao,
                    SituacaoManual = registro.SituacaoManual,
                    TipoDocumento = registro.TipoDocumento,
                    Uf = registro.Uf.Replace("NULL", "").GetNullIfIsEmpty(),
                    ValorAbatimento = registro.ValorAbatimento,
                    ValorCorrecao = registro.ValorCorrecao,
                    ValorDesconto = registro.ValorDesconto,
                    ValorDocumento = registro.ValorDocumento,
                    ValorParcela = registro.ValorParcela,
                    VencimentoBoleto = registro.VencimentoBoleto,
                    UfCobranca = registro.UfCobranca,
                    BeneficiarioFinalCodigo = registro.BeneficiarioFinalCodigo,
                    BeneficiarioFinalNome = registro.BeneficiarioFinalNome,
                    CodigoMunicipioCobranca = registro.CodigoMunicipioCobranca,
                    CondicaoDePagamentoCodigo = registro.CondicaoDePagamentoCodigo,
                    EmpresaIdDocumento = registro.EmpresaIdDocumento,
                    InformacaoCobranca = registro.InformacaoCobranca,
                    InscricaoParceiro = registro.InscricaoParceiro,
                    LinkUrlPix = registro.LinkUrlPix,
                    NumeroNfse = registro.NumeroNfse,
                    QrCodePix = registro.QrCodePix,
                    QueryNfse = registro.QueryNfse,
                    TipoCobranca = registro.TipoCobranca,
                    TxIdPix = registro.TxIdPix
                });
            }
            // Callers receive the same instance the base class holds, so they see the list that
            // this call has just filled.
            return LayoutLeitorBoletoImportacao;
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Both record types must be registered here, because RecordSelector can return either
            // one.
            return new MultiRecordEngine(RecordSelector, typeof(BoletoImportacaoLayout), typeof(CabecalhoArquivoBoletoImportacao));
        }

        /// <summary>
        /// Decides each line's record type: an empty line is skipped, a line naming the OurNumber
        /// column is the title line, and every other line is read as a data record.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordLine)
        {
            // A null return tells the engine to skip the line, so blank lines produce no record.
            if (recordLine.Length == 0) return null;
            if (SeForCabecalhoDoArquivo(recordLine)) return typeof(CabecalhoArquivoBoletoImportacao);
            return typeof(BoletoImportacaoLayout);
        }

        private bool SeForCabecalhoDoArquivo(string recordLine)
        {
            // Both sides are upper-cased, so a match ignores case, and any line that contains
            // "ournumber" anywhere is taken as the title line.
            return recordLine.ToUpper().Contains("OurNumber".ToUpper());
        }
    }
}

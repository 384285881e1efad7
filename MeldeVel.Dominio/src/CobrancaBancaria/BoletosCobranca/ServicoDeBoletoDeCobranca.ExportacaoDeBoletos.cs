/*
 * Exports collection boletos, optionally with DANFE files, into a PDF; both methods share the same
 * rendering step. ExportarBoletosLote can drop partners excluded by the print customization,
 * renders images and report models through ObterBoletosParaImpressao, and builds one
 * ExportacaoParametro per document entry. It then saves a single PDF and, in one transaction,
 * marks the exported boletos and the printed DANFEs per company. ExportarBoletos renders once,
 * then passes each document-type group to its own export method along with the shared images and
 * report list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// notasComBoletos maps each document or installment to the codes of its boletos. The
        /// return value is the saved PDF's file name. The method throws when no entry yields a
        /// boleto or DANFE.
        /// </summary>
        private string ExportarBoletosLote(List<BoletoDeCobranca> boletosDasNotas, Dictionary<DocumentoOuParcela, List<int>> notasComBoletos, List<EmpresaLocal> empresasLocals, bool danfeComBoleto, int nrCopiaBoleto, int nrCopiaDanfe)
        {
            // This empty list is passed to ObterBoletosParaImpressao and read afterwards to pick
            // each entry's report models.
            List<RelatorioModeloFatura> relatoriosImpressao = new List<RelatorioModeloFatura>();
            // Grouping by ParceiroCodigo leaves one code per distinct partner.
            List<string> parceiroCodigos = boletosDasNotas.GroupBy(x => x.ParceiroCodigo).Select(p => p.Key).ToList();

            if (_configuracaoGeral.HabilitarCustomizacaoParceiroImprimirBoleto)
            {
                var parceiros = _todosOsParceiros.ObterTodosPor(parceiroCodigos, null);

                // Only partners accepted by ObterParceiroImprimirBoleto remain, so boletos of the
                // other partners are never rendered or marked as exported.
                parceiroCodigos = parceiros.Where(ObterParceiroImprimirBoleto).Select(p => p.Codigo).ToList();
                boletosDasNotas = boletosDasNotas.Where(x => parceiroCodigos.Contains(x.ParceiroCodigo)).ToList();
            }

            var boletosComImagens = ObterBoletosParaImpressao(boletosDasNotas, relatoriosImpressao,  false, false);

            var exportacaoParametros = new List<ExportacaoParametro>();
            Dictionary<EmpresaLocal, List<IdDoDocumento>> danfesImpresso = new Dictionary<EmpresaLocal, List<IdDoDocumento>>();
            foreach (var notasComBoleto in notasComBoletos)
            {
                var empresaLocal = empresasLocals.FirstOrDefault(x => x.Codigo == notasComBoleto.Key.EmpresaId);
                if (empresaLocal is null)
                    continue;
                // When boletosComImagens is null, both boletosImagem and reltorioBoletos stay null
                // for every entry.
                var boletosImagem = boletosComImagens?.Where(x => notasComBoleto.Value.Contains(x.Key.Codigo));
                var reltorioBoletos = boletosImagem is null ? null : relatoriosImpressao.Where(r => boletosImagem.Select( x=> x.Key.Codigo).Contains(r.BoletoDeCobranca.Codigo));
                 string nomeDoDanfe = string.Empty;

                // Manual accounting entries never get a DANFE, even when danfeComBoleto is true.
                if (danfeComBoleto && notasComBoleto.Key.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                {
                    nomeDoDanfe = _servicoDeDanfeXml.ObterNomeDoDanfe(empresaLocal, notasComBoleto.Key);

                    PreencherExportacaoParametro(exportacaoParametros, boletosImagem, reltorioBoletos, nrCopiaBoleto,  nrCopiaDanfe, nomeDoDanfe);
                }
                else
                    PreencherExportacaoParametro(exportacaoParametros, boletosImagem, reltorioBoletos, nrCopiaBoleto,  nrCopiaDanfe);

                // An entry is recorded as a printed DANFE only when a DANFE name was actually
                // obtained for it.
                if (notasComBoleto.Key.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual || danfeComBoleto == false || string.IsNullOrEmpty(nomeDoDanfe))
                    continue;

                var nota = new IdDoDocumento { DocumentoId = notasComBoleto.Key.DocumentoId, TipoDoDocumento = (int)notasComBoleto.Key.TipoDeDocumentoEnum };
                // On a dictionary with no match, FirstOrDefault yields a pair with a null Key,
                // which sends the code to the Add branch. Lookup goes by company Codigo, so
                // entries of one company share one list.
                var danfe = danfesImpresso.FirstOrDefault(x => x.Key.Codigo == empresaLocal.Codigo);
                if (danfe.Key != null) 
                    danfe.Value.Add(nota);
                else
                    danfesImpresso.Add(empresaLocal, new List<IdDoDocumento> { nota });
            }

            if (!exportacaoParametros.Any())
                throw new Exception("Nenhum boleto ou DANFE encontrado para exportação!");

            var nomeDoArquivoDoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(exportacaoParametros);

            var codigosDosBoletosImpressos = boletosComImagens?.Select(x => x.Key.Codigo).ToList();

            if (codigosDosBoletosImpressos is null || !codigosDosBoletosImpressos.Any())
                return nomeDoArquivoDoPdf;

            using (var transacao = _controleDeTransacao.Crie())
            {
                // A boleto is marked only if it appears in some parameter's BoletosImagem.
                // Rendered boletos whose codes match no document entry stay unmarked.
                _todosOsBoletosDeCobranca.AtualizarBoletoComoExportadoEmLote(codigosDosBoletosImpressos.Where(c => exportacaoParametros.Any(p => p.BoletosImagem != null && p.BoletosImagem.Any(b => b.Key.Codigo == c))).ToList());
                foreach (var danfeImpresso in danfesImpresso)
                {
                    _todosOsDocumentosDoSap.AtualizarComoDanfeImpressoEmLote(danfeImpresso.Key, danfeImpresso.Value);
                }
                // Complete runs only after all updates succeed, so an exception in any of them
                // skips it.
                transacao.Complete();
            }

            return nomeDoArquivoDoPdf;
        }

        private void PreencherExportacaoParametro(List<ExportacaoParametro> exportacaoParametros, IEnumerable<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosImagem, IEnumerable<RelatorioModeloFatura> relatoriosImpressao, int nrCopiaBoleto, int nrCopiaDanfe, string nomeDoDanfe = null)
        {
            // An entry is skipped only when both are missing. A non-null but empty boleto sequence
            // still adds a parameter, which then carries an empty BoletosImagem list.
            if(string.IsNullOrEmpty(nomeDoDanfe) && boletosImagem is null)
                return;
            
            exportacaoParametros.Add(new ExportacaoParametro
            {
                NomesDosDanfes = string.IsNullOrEmpty(nomeDoDanfe) ? new List<string>() : new List<string> { nomeDoDanfe },
                BoletosImagem = boletosImagem is null ? null : boletosImagem.ToList(),
                RelatorioImpressao = relatoriosImpressao is null ? null : relatoriosImpressao.ToList(),
                DiretorioOuNomeDoArquivo = DiretorioOuNomeDoArquivoParaExportacao,
                NumeroCopiaBoletos = nrCopiaBoleto,
                NumeroCopiaDanfe = nrCopiaDanfe
            });
        }

        /// <summary>
        /// Rendering happens once, and the images and report list are shared by all three export
        /// calls. Boletos of any other type reach the third call only through boletosComNota.
        /// </summary>
        private void ExportarBoletos(List<BoletoDeCobranca> boletosDasNotas, Dictionary<int, DocumentoOuParcela> boletosComNota, List<EmpresaLocal> empresasLocals)
        {
            List<RelatorioModeloFatura> relatoriosImpressao = new List<RelatorioModeloFatura>();
            var boletosComImagens = ObterBoletosParaImpressao(boletosDasNotas, relatoriosImpressao,  false, false);

            var lancamentosContabeis = boletosDasNotas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();
            ExportarBoletosDeLancamentoContabil(lancamentosContabeis, empresasLocals, boletosComImagens,
                relatoriosImpressao);

            var boletosAvulsos = boletosDasNotas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso).ToList();
            ExportarBoletosDeBoletoAvulso(boletosAvulsos, empresasLocals, boletosComImagens,
                relatoriosImpressao);

            // Document-linked boletos are resolved through boletosComNota, keyed by boleto code,
            // not through boletosDasNotas.
            ExportarBoletosDeDocumentos(boletosComNota, empresasLocals, boletosComImagens,
                relatoriosImpressao);
        }
    }
}

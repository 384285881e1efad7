/*
 * Creates and cancels outgoing invoices through the SAP Business One DI API, each inside a
 * transaction made by the injected transaction control. Incluir turns the note into XML, loads it
 * into an invoice object, sets its main usage and adds it, retrying on two listed error codes with
 * a newly fetched company; the new document key is stored on the note and returned. Cancelar finds
 * an invoice by the note's document id and adds its cancellation document. Complete runs only
 * after a successful add, so any thrown error skips it.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;
using System.Threading;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NotasFiscal
{
    public class TodasAsNotasFiscalXmlDoSap : ITodasAsNotasFiscalXmlDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;

        public TodasAsNotasFiscalXmlDoSap(
            IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        public int Incluir(NotaFiscalSap notaFiscalSap)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var vInvoice = (SAPbobsCOM.Documents)company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oInvoices);
                var xml = new ConversaoDeNotaFiscalSapEmXml();
                string xmlCompleto = xml.ObterXml(notaFiscalSap, null);
                // With XMLAsString set to true, ReadXml treats its argument as XML text rather
                // than a file path, so these settings must come before the read.
                company.XmlExportType = SAPbobsCOM.BoXmlExportTypes.xet_ExportImportMode;
                company.XMLAsString = true;
                vInvoice.Browser.ReadXml(xmlCompleto, 0);

                // Atualização da utilização principal
                AtualizarUtilizacaoPrincipal(notaFiscalSap, vInvoice);

                //Tentativas...
                var codigosErrosConhecidos = new[] { -2038, -2035 };
                // Add returns 0 on success; any code outside the listed pair fails at once with
                // the company's last error.
                var erroDeInclusao = vInvoice.Add();
                if (erroDeInclusao != 0)
                {
                    if (!codigosErrosConhecidos.Contains(erroDeInclusao))
                        throw new Exception($"Erro [{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}]");

                    var tentativa = 0;

                    // Each retry waits 500 ms, fetches the company again and rebuilds the invoice
                    // from the same XML, so no state from the failed attempt is reused. There are
                    // at most three retries, or four adds in all; the loop ends only by a
                    // successful add or by a throw.
                    while (codigosErrosConhecidos.Contains(erroDeInclusao) && tentativa < 3)
                    {
                        tentativa++;
                        Thread.Sleep(500);
                        company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                        vInvoice = (SAPbobsCOM.Documents)company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oInvoices);
                        vInvoice.Browser.ReadXml(xmlCompleto, 0);

                        // Atualização da utilização principal
                        AtualizarUtilizacaoPrincipal(notaFiscalSap, vInvoice);

                        erroDeInclusao = vInvoice.Add();
                        if (erroDeInclusao == 0)
                            break;

                        // A retry that fails with an unlisted code, or the third retry still
                        // failing, ends the attempt with the company's last error.
                        if (!codigosErrosConhecidos.Contains(erroDeInclusao) || tentativa == 3)
                            throw new Exception($"Erro [{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}]");
                    }
                }

                // The key of the document just added is read back from the company, so this must
                // follow the successful Add.
                notaFiscalSap.DocumentoId = ((object)company.GetNewObjectKey()).To<int>();

                controleDeTransacao.Complete();
                return notaFiscalSap.DocumentoId;
            }
        }

        private static void AtualizarUtilizacaoPrincipal(NotaFiscalSap notaFiscalSap, SAPbobsCOM.Documents vInvoice)
        {
            // Main usage comes from the first line's usage code, or "0" when there are no lines;
            // for example, a first line with code "5" gives MainUsage 5.
            vInvoice.TaxExtension.MainUsage = ((object)(notaFiscalSap.Linhas.FirstOrDefault()?.UtilizacaoCodigo ?? "0")).To<int>();
        }

        public void Cancelar(NotaFiscalSap notaFiscalSap)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var vInvoice = (SAPbobsCOM.Documents)company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oInvoices);

                // An id that finds no invoice returns quietly without calling Complete.
                if (!vInvoice.GetByKey(notaFiscalSap.DocumentoId)) return;

                var dInvoice = vInvoice.CreateCancellationDocument();
                // A null cancellation document and a failed add are treated alike: both throw the
                // last error, tagged with the process name.
                if (dInvoice != null ? dInvoice.Add() != 0 : true)
                    throw new Exception("{0} - {1}\n{2}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), "Processo: Cancelamento das notas ficais de saída"));
                controleDeTransacao.Complete();
            }
        }
    }
}

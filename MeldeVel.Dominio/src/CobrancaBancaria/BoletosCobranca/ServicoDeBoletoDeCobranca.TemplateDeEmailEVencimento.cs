/*
 * Picks the billing slips due for a template's email or WhatsApp send, then dispatches them when
 * the email-sending service is the caller. A normal run matches slips due on one past day with the
 * template's selected statuses. A recurring run, on business days only, replaces that set with
 * overdue slips whose resend interval has passed. The same part also handles cancelling a slip and
 * changing its due date through the API, with the status check, history record and update done in
 * one transaction. Online bank changes (due date or write-off) are grouped by company, contract
 * and modality, and each slip that cannot be processed comes back as a BoletoExcecao.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
   public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
   {
      public List<BoletoDeCobranca> ObterBoletosParaEnvioEmailTemplate(TemplateEmail templateEmail, EmpresaLocal empresaLocal = null)
      {
         var hoje = DateTime.Today;
         // Only the Codigo of the argument is used; the day count, selected statuses and company
         // links all come from this reloaded template.
         templateEmail = this._servicoDeTemplateEmail.ObterPor(templateEmail.Codigo);
         // The window is one calendar day, NumeroDiasParaEnvio days before today, from FirstHour
         // to LastHour of that day. For example, today the 10th with 3 days selects slips due on
         // the 7th.
         var dataInicioFltro = DateTimeExtentions.FirstHour(hoje.AddDays(templateEmail.NumeroDiasParaEnvio * -1));
         var dataFinalFltro = DateTimeExtentions.LastHour(hoje.AddDays(templateEmail.NumeroDiasParaEnvio * -1));
         // Only statuses ticked as Selecionado on the template take part in the filter.
         var statusPermitidos = templateEmail.StatusBoletos.Where(c => c.Selecionado).Select(c => c.StatusId).ToList();
         // With an explicit company, only that company is searched; otherwise GroupBy on EmpresaId
         // yields each company linked to the template once.
         var filtroBoletoCobranca = new FiltroBoletoCobranca()
         {
            EmpresaIds = empresaLocal != null ? new List<int>() { empresaLocal.Codigo } : templateEmail.TemplateEmailVinculoEmpresas.GroupBy(c => c.EmpresaId).Select(c => c.Key).ToList(),
            VencimentoInicio = dataInicioFltro,
            VencimentoFinal = dataFinalFltro,
            LimitarLinha = 0,
            StatusIds = statusPermitidos
         };
         // ChamadoPeloServicoDeEnvioDeEmail is forwarded to the repository, so the same filter can
         // return different slips depending on the caller.
         var boletosDeCobrancas = this.ObterBoletosParaEnvioDeEmailTempate(filtroBoletoCobranca, templateEmail);

         //Registros Recorrentes
         if (templateEmail.EnvioRecorrente && this._servicoVencimentoDiaUtil.EhDiaUtil(hoje))
         {
            // There is no VencimentoInicio, so every Vencido slip due up to yesterday is a
            // candidate, however old.
            var filtroBoletoCobrancaRecorrente = new FiltroBoletoCobranca()
            {
               EmpresaIds = empresaLocal != null ? new List<int>() { empresaLocal.Codigo } : templateEmail.TemplateEmailVinculoEmpresas.GroupBy(c => c.EmpresaId).Select(c => c.Key).ToList(),
               LimitarLinha = 0,
               VencimentoFinal = hoje.AddDays(-1),
               StatusIds = new List<int>() { (int)StatusDeBoletoEnum.Vencido }
            };

            var filtros = this.ObterListaDeFiltros(filtroBoletoCobrancaRecorrente).ToArray();
            var boletos = this._todosOsBoletosDeCobranca.ObterPor(filtros);

            // The Where is deferred and only runs inside AddRange after Clear; this is fine
            // because it reads the separate boletos list.
            var boletosFiltroDataRecorrente = boletos.Where(b => this.ValidaDataUltimoEnvio(b, templateEmail));
            boletosDeCobrancas.Clear();
            boletosDeCobrancas.AddRange(boletosFiltroDataRecorrente);
         }

         // Callers other than the sending service only get the list; nothing is sent.
         if (!this.ChamadoPeloServicoDeEnvioDeEmail) return boletosDeCobrancas;

         // WhatsApp templates go to WhatsApp; every other TipoDeEnvioEnum value falls through to
         // email.
         switch (templateEmail.TipoDeEnvioEnum)
         {
            case TemplateTipoEnvioEnum.WhatsApp:
               {
                  this.EnviarBoletoPorWhatsApp(boletosDeCobrancas, empresaLocal, eventoWhatsApp: null, chamadoPeloServico: true, templateEmail: templateEmail);
                  break;
               }
            default:
            {
               this.EnviarBoletoPorEmail(boletosDeCobrancas, empresaLocal, eventoEmails: null, chamadoPeloServico: true, templateEmail: templateEmail);
               break;
            }
         }



         return boletosDeCobrancas;
      }

      /// <summary>
      /// Decides whether an overdue slip is due for a recurring resend. The first send waits for
      /// the interval counted from the next business-day due date. Later sends need at least
      /// DiasItervaloEnvioRecorrente business days since the last send, and never happen twice on
      /// the same day.
      /// </summary>
      private bool ValidaDataUltimoEnvio(BoletoDeCobranca boleto, TemplateEmail templateEmail)
      {
         var hoje = DateTime.Today;
         if (!boleto.DataEnvioRecorrente.HasValue)
         {
            // For a first send, with interval 2 and the due date moved to the next business day D,
            // the slip qualifies once D plus 2 calendar days is on or before today.
            var vencimento = this._servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(boleto.DataVencimento);
            var diasRecorrentes = vencimento.AddDays(templateEmail.DiasItervaloEnvioRecorrente);
            return diasRecorrentes <= hoje;
         }

         // FirstHour strips the time so a send at any hour today counts as today, which is
         // compared at midnight.
         if (boleto.DataEnvioRecorrente.HasValue && DateTimeExtentions.FirstHour(boleto.DataEnvioRecorrente.Value) == hoje)
            return false;

         if (boleto.DataVencimento == hoje)
            return false;

         if (!boleto.DataEnvioRecorrente.HasValue)
            return true;

         // Business days are counted from the day after the last send up to today. With interval
         // 2, a slip sent on one day waits until ObterDiasUtil reports at least 2 for that span.
         var diasUteis = this._servicoVencimentoDiaUtil.ObterDiasUtil(DateTimeExtentions.FirstHour(boleto.DataEnvioRecorrente.Value).AddDays(1), hoje);
         return diasUteis >= templateEmail.DiasItervaloEnvioRecorrente;
      }

      private List<BoletoDeCobranca> ObterBoletosParaEnvioDeEmailTempate(FiltroBoletoCobranca filtroBoletoCobranca, TemplateEmail templateEmail)
      {
         var filtros = this.ObterListaDeFiltros(filtroBoletoCobranca).ToArray();
         return this._todosOsBoletosDeCobranca.ObterPorTemplate(filtros, templateEmail.Codigo, this.ChamadoPeloServicoDeEnvioDeEmail);
      }

      public DocumentoOuParcela ObterDocumentoOuParcelaParaTeste(IEmpresaLocal empresaLocal)
      {
         return this._todosOsBoletosDeCobranca.ObterDocumentoOuParcelaParaTeste(empresaLocal);
      }

      public Dictionary<string, object> ObterCamposDoDocumentoOuParcelaEValor(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal, bool somenteDocumentoOuParcela = false)
      {
         return this._todosOsBoletosDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, empresaLocal, somenteDocumentoOuParcela);
      }

      public List<KeyValuePair<string, string>> ObterCampos(DocumentoOuParcela documentoOuParcela = null, bool somenteDocumentoOuParcela = false)
      {
         return this._todosOsBoletosDeCobranca.ObterCampos(documentoOuParcela, somenteDocumentoOuParcela);
      }

      /// <summary>
      /// Returns false with a message when the slip is missing or cancelling throws. On success it
      /// returns true and sets mensagem to "Ok".
      /// </summary>
      public bool CancelaBoletoPelaApi(int boletoId, ref string mensagem)
      {
         try
         {
            var boletoDeCobranca = this.ObterPor(boletoId);
            if (boletoDeCobranca == null)
            {
               mensagem = $@"Boleto [{boletoId}] nao encontrado!";
               return false;
            }

            this.CancelarBoletos(new List<BoletoDeCobranca>() { boletoDeCobranca }, "Solicitaçao de Cancelamento pela API");
            mensagem = "Ok";
            return true;
         }
         catch (Exception e)
         {
            mensagem = e.Message;
            return false;
         }
      }

      /// <summary>
      /// The incoming slips carry the new due dates. They are matched by Codigo against freshly
      /// loaded copies to find which dates actually changed.
      /// </summary>
      public void AtualizarVencimentoBoleto(List<BoletoDeCobranca> boletosDeCobrancas, string mensagem = "")
      {
         var boletosDeCobrancaDoBanco = this.ObterPor(boletosDeCobrancas.Select(x => x.Codigo).ToList());

         // Throws before anything is saved if any changed slip has a blocked status.
         var boletosDeCobrancasPermitidas = ObterBoletosPermitidosAlteracaoVencimento(boletosDeCobrancas, boletosDeCobrancaDoBanco);

         var statusParaAguardandoAlteracaoVencimento = new List<StatusDeBoletoEnum>()
         {
            StatusDeBoletoEnum.BoletoImpresso,
            StatusDeBoletoEnum.ComErro,
            StatusDeBoletoEnum.Vencido
         };

         // Only printed, error and overdue slips move to AlterarVencimentoRegistrado; other
         // allowed statuses keep their status but still get the new date saved.
         boletosDeCobrancasPermitidas.Where(x => statusParaAguardandoAlteracaoVencimento.Contains(x.StatusEnum)).ToList().ForEach(b => b.StatusEnum = StatusDeBoletoEnum.AlterarVencimentoRegistrado);

         // An empty or null mensagem falls back to the default history header.
         var cabecalhoMsg = !string.IsNullOrEmpty(mensagem) ? mensagem : "Atualização manual do vencimento";

         // The history record and the update share one transaction. If either throws before
         // Complete, neither is committed.
         using (var transacao = this._controleDeTransacao.Crie())
         {
            this.GerarHistoricoBoleto(boletosDeCobrancasPermitidas, false, cabecalhoMsg);
            this._todosOsBoletosDeCobranca.Atualizar(boletosDeCobrancasPermitidas);
            transacao.Complete();
         }
      }

      /// <summary>
      /// Keeps only slips whose DataVencimento differs from the stored copy with the same Codigo.
      /// Slips with an unchanged date, or with no stored copy, are dropped silently. The
      /// blocked-status test reads StatusEnum from the incoming object, not from the stored one.
      /// </summary>
      private static List<BoletoDeCobranca> ObterBoletosPermitidosAlteracaoVencimento(List<BoletoDeCobranca> boletosDeCobrancas, List<BoletoDeCobranca> boletosDeCobrancaDoBanco)
      {
         var statusNaoPermitidosAlteracaoVencimento = new List<StatusDeBoletoEnum>()
         {
            StatusDeBoletoEnum.AguardandoAlteracaoVencimento,
            StatusDeBoletoEnum.AguardandoRemocaoPix,
            StatusDeBoletoEnum.Cancelado,
            StatusDeBoletoEnum.BaixaRegistrada,
            StatusDeBoletoEnum.Compensado,
            StatusDeBoletoEnum.Liquidado,
            StatusDeBoletoEnum.Pago
         };

         var boletosDeCobrancasExcecao = boletosDeCobrancas.Where(c => boletosDeCobrancaDoBanco.Exists(b => b.Codigo == c.Codigo && c.DataVencimento != b.DataVencimento)
                                                                       && statusNaoPermitidosAlteracaoVencimento.Contains(c.StatusEnum))
                                                           .ToList();
         if (boletosDeCobrancasExcecao.Any())
         {
            // GroupBy turns the list into distinct status descriptions, so each blocked status is
            // named once in the error.
            var statusDeCobrancas = string.Join(", ", boletosDeCobrancasExcecao.GroupBy(x => x.StatusEnum.GetDescription()).Select(x => x.Key).ToList());
            throw new Exception($"Cobranças com status [{statusDeCobrancas}] não permitidas para alteração de vencimento");
         }

         return boletosDeCobrancas.Where(c => boletosDeCobrancaDoBanco.Exists(b => b.Codigo == c.Codigo && c.DataVencimento != b.DataVencimento)
                                                                          && !statusNaoPermitidosAlteracaoVencimento.Contains(c.StatusEnum))
                                                              .ToList();
      }

      public bool AtualizarVencimentoBoletoPelaApi(int boletoId, DateTime dataVencimento, ref string mensagem)
      {
         try
         {
            var boletoDeCobranca = this.ObterPor(boletoId);
            if (boletoDeCobranca == null)
            {
               mensagem = $@"Boleto [{boletoId}] nao encontrado!";
               return false;
            }
            // The new date is set on the loaded slip so that AtualizarVencimentoBoleto sees it as
            // different from the stored value. Any exception it throws, including the
            // blocked-status one, becomes the returned message.
            boletoDeCobranca.DataVencimento = dataVencimento;
            this.AtualizarVencimentoBoleto(new List<BoletoDeCobranca>() { boletoDeCobranca }, "Solicitação de Alteração de vencimento pela API");
            mensagem = "Ok";
            return true;
         }
         catch (Exception e)
         {
            mensagem = e.Message;
            return false;
         }
      }

      /// <summary>
      /// Works from the stored slips, so their current statuses decide eligibility, not the
      /// caller's copies. Exceptions from every company and contract group are gathered into one
      /// list, and ExecutarAlteracaoCobrancaOnline appends to that same list.
      /// </summary>
      public List<BoletoExcecao> AlteracaoCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoDeCobranca> boletosDeCobranca, EnumTipoAlteracaoCobrancaOnline tipoAlteracao, Action<int, int, string> barraProgresso = null)
      {
         var boletosDeCobrancaDB = this.ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
         var boletosExcecao = new List<BoletoExcecao>();
         // Each distinct pair of EmpresaId and ContratoId becomes one group, with its own contract
         // lookup below.
         var empresaComContrato = boletosDeCobrancaDB.GroupBy(x => new { x.EmpresaId, x.ContratoId }).ToList();

         var empresaIds = empresaComContrato.Select(x => x.Key.EmpresaId).ToList();
         var empresasLocais = this._servicoDeEmpresaLocal.ObterPor(empresaIds);

         // A due-date change accepts only AlterarVencimentoRegistrado; any other alteration type
         // is treated as a write-off and accepts only BaixaRegistrada.
         var statusActions = tipoAlteracao == EnumTipoAlteracaoCobrancaOnline.Vencimento
            ? new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.AlterarVencimentoRegistrado }
            : new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.BaixaRegistrada };

         foreach (var empresa in empresaComContrato)
         {
            // FirstOrDefault leaves empresaLocal null when no local company matches the group.
            var empresaLocal = empresasLocais.FirstOrDefault(x => x.Codigo == empresa.Key.EmpresaId);
            var contrato = this._servicoDeContratoBancario.ObterPor(empresa.Key.ContratoId);

            // This label only shapes messages: BoletoViaPix uses AcaoEntradaPix, LinkViaPix uses
            // "Link", and anything else uses "Boleto".
            var acao = contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.BoletoViaPix ? AcaoEntradaPix
                        : contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.LinkViaPix ? "Link"
                        : "Boleto";

            // When the contract is not set up for online registration, the whole group becomes
            // exceptions and no slip in it is processed.
            if (!contrato.RegistrarCyroNorApi)
            {
               var excecoes = this.ObterBoletosExcecao(empresa.ToList(), exception: null, $@"Contrato [{contrato.Codigo} - {contrato.Descricao}] não configurado para registro online de {acao}");
               boletosExcecao.AddRange(excecoes);
               continue;
            }

            var boletosStatusExcecao = empresa.Where(x => !statusActions.Contains(x.StatusEnum)).ToList();
            var boletoExcecao = this.ObterBoletosExcecao(boletosStatusExcecao, exception: null, $"{acao} com Status não disponivel para {tipoAlteracao.GetDescription()} online pela API");
            boletosExcecao.AddRange(boletoExcecao);

            // Slips with an accepted status are split by modality, because the bank account is
            // looked up per contract and modality.
            var modalidades = empresa.Where(x => statusActions.Contains(x.StatusEnum)).GroupBy(m => m.ModalidadeEnum).ToList();
            foreach (var modalidade in modalidades)
            {
               var boletos = modalidade.ToList();

               var contaCorrente = this._servicoDeContaCorrente.ObterContaCorrente(contrato, modalidade.Key.To<int>());

               var documentosCobranca = this.ObterDocumentosDeCobranca(contrato, contaCorrente, boletos, empresaLocal);

               // Amounts are recalculated only for changes other than a write-off, such as a new
               // due date.
               if (tipoAlteracao != EnumTipoAlteracaoCobrancaOnline.Baixa) contaCorrente.CalcularBoleto(documentosCobranca);

               this.ExecutarAlteracaoCobrancaOnline(servicoRetorno, boletosExcecao, contaCorrente, documentosCobranca, contrato, modalidade, barraProgresso, tipoAlteracao);
            }
         }

         return boletosExcecao;
      }

      /// <summary>
      /// Resolves the slips behind the given documents or installments and throws when none are
      /// found. Otherwise it delegates to the slip-based overload.
      /// </summary>
      public List<BoletoExcecao> AlteracaoCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<DocumentoOuParcela> documentoOuParcelas, EnumTipoAlteracaoCobrancaOnline tipoAlteracao, Action<int, int, string> barraProgresso = null)
      {
         var boletos = this.ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas);
         if (!boletos.Any()) throw new Exception($@"Nenhuma cobrança encontrado para {tipoAlteracao.GetDescription()} de cobrança online por API!");

         return this.AlteracaoCobrancaOnline(servicoRetorno, boletos, tipoAlteracao, barraProgresso);
      }
   }
}

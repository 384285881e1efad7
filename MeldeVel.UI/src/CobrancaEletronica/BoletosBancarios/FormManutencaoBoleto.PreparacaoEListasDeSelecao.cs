/*
 * Prepares the boleto maintenance form: it loads the user's branches and local companies, fills
 * the status, situation and collection-type combos, defines the boleto grid, wires lookup lists
 * for partner and bank contract, and builds a context menu that sends boletos by e-mail or
 * WhatsApp. PreencherFilialUsuario has to run before PrepararTela, because the send menu reads
 * _filiaisUsuario and the contract lookup reads _empresasLocalUsuario. PreencherEmpresaLocalLogada
 * sets _empresaLocalSelecionada, which both lookups use to pick the database. Sending runs on a
 * BackgroundWorker behind a modal progress form. Errors raised on the worker are stored and
 * rethrown on the UI thread after the form closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.WhatsApps;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using System;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.UI.Comum.ListaDeSelecao;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormManutencaoBoleto
    {
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            // The "Todas" entry with code 0 is put first; the companies found below are appended
            // after it at the AddRange, so index 0 is always this placeholder.
            _empresasLocalUsuario = new List<EmpresaLocal>() { new EmpresaLocal() { Codigo = 0, NomeDaEmpresa = "Todas" } };

            // The branches are looked up by the connected user's name. Their codes feed the
            // company filter below and the template query in CriarMenuParaEnvio.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);

            var filtroEmpresa = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList(),
                BancoDeDados = _empresaLocalLogada.BancoDeDados
            };

            // When _exibirSomenteTituloFilialUsuario is true, only companies of the user's
            // branches within the logged database are kept; otherwise every company of that
            // database is listed.
            var empresasLocal = _exibirSomenteTituloFilialUsuario
                ? _servicoDeEmpresaLocal.ObterPor(filtroEmpresa)
                : _servicoDeEmpresaLocal.ObterPor(_empresaLocalLogada.BancoDeDados);

            _empresasLocalUsuario.AddRange(empresasLocal);
        }

        /// <summary>
        /// The send menu built last queries templates by _filiaisUsuario, so that list must already
        /// be filled when this runs.
        /// </summary>
        private void PrepararTela()
        {
            CriarListaDeSelecaoParaParceiroDeNegocio();
            CriarListaDeSelecaoParaContratoBancario();
            CriarListaDeSelecaoParaProjeto();

            FormatarComboStatus();
            FormatarComboSituacoes();
            FormatarComboTipoCobranca();
            FormatarGridBoletos();
            CreateChangeMenu();
            CriarMenuParaEnvio();
        }

        private void FormatarGridBoletos()
        {
            // The combo columns turn stored codes into descriptions from the same lists that feed
            // the filter combos. Columns with ComSetaLaranja are wired to the matching SetaLaranja
            // handler. The parcel and document values are summed in the footer with two decimals,
            // for example 10.5 and 2.25 showing as 12.75.
            ViewBoe.DefinirColunasCom<BoletoDeCobranca>()
                .MultiSelecaoComCheckBox()
                .ExibirRodape()
                .IncluirCampo(b => b.Codigo, "Boleto Nº").ComSetaLaranja(SetaLaranjaParaBoleto)
                .IncluirCampo(b => b.NossoNumero, "Nosso Número")
                .IncluirCampo(b => b.Status, "Status").ComoCombo(_statusDeBoleto, s => s.Value, s => s.Description)
                .IncluirCampo(b => b.Situacao, "Situação").ComoCombo(_situacoesBoleto, s => s.Id, s => s.Descricao)
                .IncluirCampo(b => b.ModalidadeId, "Modalidade").ComoCombo(_modalidades, m => m.Value, m => m.Description)
                .IncluirCampo(b => b.TipoCobranca, "Tipo de Cobrança").ComoCombo(_tiposDeCobranca, t => t.Value, t => t.Description)
                .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(b => b.DocumentoId, "Documento").ComSetaLaranja(SetaLaranjaParaDocumento)
                .IncluirCampo(b => b.SerialDaNf, "Nota")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(SetaLaranjaParaParceiro)
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.DataLancamento, "Data Lançamento").ComoData()
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.ValorDocumento, "Valor do Documento").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.CodigoDoContasReceber, "Contas a Receber").ComSetaLaranja(SetaLaranjaParaContasReceber)
                .IncluirCampo(b => b.DespesaCartorio, "Despesa de Cartório").ComoDecimal(2)
                .IncluirCampo(b => b.CodigoLcmDespesasCartorio, "Lançamento Despesa Cartório").ComSetaLaranja(CriarSetaLaranjaParaLcmDespesasCartorio)
                .IncluirCampo(b => b.LinhaDigitavel, "Linha Digitável")
                .IncluirCampo(b => b.ErroProcessamentoOnLine, "Erro no Processamento Online");
            // A summary is added on the Codigo column, alongside the two footer sums.
            AddCountSummary(ViewBoe, nameof(BoletoDeCobranca.Codigo));
            ViewBoe.CreateMenuExport();
            ViewBoe.SetColors();
            // Rows with an online-processing error are painted; the selection drives the totals.
            ViewBoe.CustomDrawCell += ViewBoe_CustomDrawCell;
            ViewBoe.SelectionChanged += ViewBoe_SelectionChanged;
        }

        private void FormatarComboTipoCobranca()
        {
            // Clearing first lets this run more than once without duplicating entries. Each type
            // is keyed by its ID converted to int, and Todas is the initial selection.
            cboTipoCobranca.ValidValues.Clear();
            _tiposDeCobranca.ForEach(e =>
            {
                cboTipoCobranca.ValidValues.Add(e.ID.To<int>(), e.Description);
            });

            cboTipoCobranca.Select(TipoCobrancaEnum.Todas.To<int>());
        }

        private void FormatarComboSituacoes()
        {
            // An extra "Não Informado" entry, keyed by StatusDeBoletoEnum.NaoInformado, goes ahead
            // of the real situations and is selected at start.
            cboSituacao.ValidValues.Clear();
            cboSituacao.ValidValues.Add(StatusDeBoletoEnum.NaoInformado.To<int>(), "Não Informado");
            _situacoesBoleto.ForEach(e =>
            {
                cboSituacao.ValidValues.Add(e.Id, e.Descricao);
            });

            cboSituacao.Select(StatusDeBoletoEnum.NaoInformado.To<int>());
        }

        private void CriarMenuParaEnvio()
        {
            // Each menu item carries its key in Tag, and EnvioMenu_Click reads that key to choose
            // the channel and template. Key 0 is the plain e-mail header, -1 is the plain WhatsApp
            // header, and any other key is a template Codigo shown as "code - description".
            _optionMenu = new ContextMenuStrip();
            // itens para e-mail
            var codigoDeFiliais = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            // Only Normal templates linked to the user's branches are fetched once, then split by
            // TipoDeEnvioEnum into the e-mail and WhatsApp groups.
            var templatesEmailCodigosFiliais = _servicoDeTemplateEmail.ObterTodosVinculoEmpresa(codigoDeFiliais, TemplateEmailTipoEnum.Normal);

            var itensTemplatesEmail = new List<KeyValuePair<int, string>> { new(0, "Email") };

            itensTemplatesEmail.AddRange(templatesEmailCodigosFiliais
                .Where(c => c.TipoDeEnvioEnum == TemplateTipoEnvioEnum.Email)
                .Select(c => new KeyValuePair<int, string>(c.Codigo, c.Descricao)));

            foreach (var item in itensTemplatesEmail)
            {
                var nomeItem = item.Key == 0 ? item.Value : $"{item.Key} - {item.Value}";
                var toolStripMenuItem = _optionMenu.Items.Add(nomeItem);
                toolStripMenuItem.Click += EnvioMenu_Click;
                toolStripMenuItem.Tag = item.Key;
            }

            // itens para Whatsapp
            var itensTemplatesEmailWwhatsapp = new List<KeyValuePair<int, string>> { new(-1, "WhatsApp") };

            itensTemplatesEmailWwhatsapp.AddRange(templatesEmailCodigosFiliais.Where(c => c.TipoDeEnvioEnum == TemplateTipoEnvioEnum.Whatsapp)
                .Select(c => new KeyValuePair<int, string>(c.Codigo, c.Descricao)));

            foreach (var item in itensTemplatesEmailWwhatsapp)
            {
                var nomeItem = item.Key == -1 ? item.Value : $"{item.Key} - {item.Value}";
                var toolStripMenuItem = _optionMenu.Items.Add(nomeItem);
                toolStripMenuItem.Click += EnvioMenu_Click;
                toolStripMenuItem.Tag = item.Key;
            }
        }

        private void EnvioMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The permission for Seguranca.TituloEnviar is checked before any boleto is read
                // or sent.
                _permissao.TemPermisssao(Seguranca.TituloEnviar);
                var boletosParaEmviar = new List<BoletoDeCobranca>();
                var boletosSelecionados = ObterBoletosSelecionados();
                var boletosSelecionadosHaPelomenosUm = boletosSelecionados.Any();
                boletosParaEmviar.AddRange(boletosSelecionados);
                // The key comes from the clicked item's Tag. If the sender is not a ToolStripItem
                // or has no Tag, _valorZero is used.
                var codigoEmail = (sender as ToolStripItem)?.Tag?.To<int>() ?? _valorZero;
                var templateEmail = _servicoDeTemplateEmail.ObterPor(codigoEmail);
                // This is true only when the lookup returned a template whose Codigo is above
                // zero.
                var templateEsseiEntryExit = templateEmail?.Codigo > 0;
                // Tracing the keys: -1 gives WhatsApp, a template of type Whatsapp gives WhatsApp,
                // and key 0 or an e-mail template gives e-mail.
                var enviarPorEmail = !(codigoEmail == -1 || (templateEsseiEntryExit && templateEmail.TipoDeEnvioEnum == TemplateTipoEnvioEnum.Whatsapp));
                var descricaoEnvioPor = enviarPorEmail ? "e-mail" : "WhatsApp";

                // Confirmation is asked only when no template was chosen and rows are selected.
                // When a template is chosen with rows selected, those rows are sent with no
                // prompt.
                if (!(templateEsseiEntryExit) && boletosSelecionadosHaPelomenosUm)
                {
                    if (MessageBox($"Deseja enviar os boletos selecionados por {descricaoEnvioPor}?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                }

                // When a template is chosen with no rows selected, the boletos come from the
                // service for that template. They are shown in FormExibicaoBoleto, and anything
                // other than OK stops the send.
                if (!boletosParaEmviar.Any() && !boletosSelecionadosHaPelomenosUm && templateEsseiEntryExit)
                {
                    boletosParaEmviar.AddRange(_servicoDeBoletoDeCobranca.ObterBoletosParaEnvioEmailTemplate(templateEmail, null));
                    var formExibicaoBoleto = this.Resolve<FormExibicaoBoleto>(new KeyValuePair<string, object>("boletosBancarios", boletosParaEmviar));
                    if (formExibicaoBoleto.ShowDialog(this) != DialogResult.OK) return;
                }

                // A header clicked with nothing selected leaves the list empty. This exception
                // then goes to the outer catch and is shown as an error.
                if (!boletosParaEmviar.Any()) throw new Exception($"Nenhum Boleto para Enviar por {descricaoEnvioPor}");
                // The flag tells the service whether the template is applied to grid-selected rows
                // rather than to the rows it queried itself.
                if (templateEmail != null) templateEmail.FoiSelecionadoBoletos = boletosSelecionadosHaPelomenosUm && templateEsseiEntryExit;

                // RunWorkerAsync starts DoWork off the UI thread, while the modal ShowDialog keeps
                // this handler waiting. excessao and envioDeBoletosExcecao are read only after the
                // dialog returns.
                var worker = new BackgroundWorker();
                var progressForm = new FormBarraDeProgresso(worker, 1.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                var envioDeBoletosExcecao = new List<BoletoExcecao>();

                if (enviarPorEmail)
                {
                    // Exceptions are caught inside DoWork and kept in the captured excessao
                    // instead of escaping the worker. They are rethrown after the dialog so the
                    // outer catch can show them. The callback reports progress with the boleto
                    // count as the total.
                    worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                    {
                        try
                        {
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorEmail(boletosParaEmviar, null, null, SeHouveParceirosComErros, false,
                                (progresso, mensagem) =>
                                {
                                    worker.StepProgress(progresso, boletosParaEmviar.Count, mensagem);
                                }, templateEmail);
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };
                }
                else
                {
                    // The WhatsApp path mirrors the e-mail one. It uses
                    // SeHouveParceirosComErrosTelefone so missing phone numbers can be supplied
                    // during the send.
                    worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                    {
                        try
                        {
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorWhatsApp(boletosParaEmviar, null, null, SeHouveParceirosComErrosTelefone, false,
                                (progresso, mensagem) =>
                                {
                                    worker.StepProgress(progresso, boletosParaEmviar.Count, mensagem);
                                }, templateEmail);
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };
                }

                worker.RunWorkerAsync();

                progressForm.ShowDialog(this);

                if (excessao != null) throw excessao;
                // Per-boleto failures come back as a list rather than an exception and are listed
                // in FormBoletoExcecao. Only WhatsApp passes a custom title message.
                if (envioDeBoletosExcecao.Any())
                {
                    var msgErro = enviarPorEmail ? null : "Erros ocorridos no envio dos títulos por WhatsApp";
                    var formexpetions = new FormBoletoExcecao(envioDeBoletosExcecao, msgErro);
                    formexpetions.ShowDialog();
                }
                else
                {
                    // The grid is refreshed only when grid-selected rows were sent. The success
                    // message appears whenever there were no per-boleto failures.
                    if (boletosSelecionadosHaPelomenosUm)
                        FiltrarBoletos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void SeHouveParceirosComErrosTelefone(object arg1, EnviarWhatsAppArgs parceiroArq)
        {
            // The phone dialog opens only when some partners have no phone numbers. Closing it
            // with anything other than OK sets Cancelar on the arguments for the caller to read.
            if (!parceiroArq.ParceiroSemTelefones.Any()) return;
            var formTelefones = new FormInformacaoTelefoneParceiro(parceiroArq.ParceiroSemTelefones);
            if (formTelefones.ShowDialog() != DialogResult.OK) parceiroArq.Cancelar = true;
        }

        private void FormatarComboStatus()
        {
            cboStatus.ValidValues.Clear();
            _statusDeBoleto.ForEach(e =>
            {
                cboStatus.ValidValues.Add(e.ID.To<int>(), e.Description);
            });

            // The status combo also starts on NaoInformado.
            cboStatus.Select(StatusDeBoletoEnum.NaoInformado.To<int>());
        }

        private void CriarListaDeSelecaoParaContratoBancario()
        {
            // One list source is shared by two fields, one searching by Codigo and one by
            // Descricao. Both use the same before and after handlers, so picking from either fills
            // both text boxes.
            ITodasListaDeSelecao<ContratoBancario> todasListaDeSelecaoContrato = this.Resolve<ITodasListaDeSelecao<ContratoBancario>>();
            ListaDeSelecaoParametroContratoBancario listaSelecaoContratoPorCodigo = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Codigo));
            txtContract.CriarListaDeSelecaoPara(this, todasListaDeSelecaoContrato, listaSelecaoContratoPorCodigo, AntesDeSelecionarUmContratoBancario, AposSelecionarUmContratoBancario);

            ListaDeSelecaoParametroContratoBancario listaSelecaoContratoPorDescricao = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Descricao));
            txtContractName.CriarListaDeSelecaoPara(this, todasListaDeSelecaoContrato, listaSelecaoContratoPorDescricao, AntesDeSelecionarUmContratoBancario, AposSelecionarUmContratoBancario);
        }

        private void AntesDeSelecionarUmContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoArg)
        {
            try
            {
                // BancoDeDados is reset to null on every open so an earlier value does not carry
                // over. It is set to the selected company's database only when the configuration
                // limits lists to the logged base, and stays null if no company is selected.
                contratoArg.BancoDeDados = null;
                
                if (_configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada)
                {
                    contratoArg.BancoDeDados = _empresaLocalSelecionada?.BancoDeDados;
                }

                // The restriction to the user's companies applies only with
                // _exibirSomenteTituloFilialUsuario. The filter then receives every code in
                // _empresasLocalUsuario, including the 0 of the "Todas" entry.
                if (!_exibirSomenteTituloFilialUsuario) return;

                var filtroContratoEmpresaIds = this.Resolve<IFiltroContratoBancarioPorEmpresaIds>();
                filtroContratoEmpresaIds.EmpresaIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList();

                contratoArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new()
                    {
                        Filtros = new List<dynamic>()
                        {
                            filtroContratoEmpresaIds
                        }
                    }
                };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void AposSelecionarUmContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoBancarioEventArg)
        {
            try
            {
                // A null selection returns without touching _contratoSelecionado or either text
                // box.
                if (contratoBancarioEventArg.ObjetoSelecionado == null) return;
                _contratoSelecionado = contratoBancarioEventArg.ObjetoSelecionado;
                // Both boxes are filled from the chosen contract, whichever box the search started
                // from.
                txtContract.EditValue = _contratoSelecionado.Codigo.ToString();
                txtContractName.EditValue = _contratoSelecionado.Descricao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void CriarListaDeSelecaoParaParceiroDeNegocio()
        {
            ITodasListaDeSelecao<Parceiro> todasListaSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            // Partner lookups search by Codigo or RazaoSocial, and both share the same before and
            // after handlers.
            ListaDeSelecaoParametroParceiro listaSelecaoParametroParceiroPorCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            txtCardCode.CriarListaDeSelecaoPara(this, todasListaSelecaoParceiro, listaSelecaoParametroParceiroPorCodigo, AntesDeSelecionarParceiro, AposSelecionarParceiro);

            ListaDeSelecaoParametroParceiro listaSelecaoParamentroParceiroPorRazaoSocial = new ListaDeSelecaoParametroParceiro("RazaoSocial");
            txtCardName.CriarListaDeSelecaoPara(this, todasListaSelecaoParceiro, listaSelecaoParamentroParceiroPorRazaoSocial, AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado == null) return;
                txtCardCode.Text = parceiroArg.ObjetoSelecionado.Codigo;
                txtCardName.Text = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // This needs PreencherEmpresaLocalLogada to have set _empresaLocalSelecionada.
                // Otherwise the exception is caught below and shown.
                parceiroArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;
                // A throwaway Parceiro of type Cliente is built only to read its
                // CodigoDoTipoDeParceiro, which becomes the value of the first condition.
                var parceiro = new Parceiro() { TipoDeParceiro = TipoDeParceiro.Cliente };
                // The shared filter object is changed on every open, capping the list at 2000
                // rows. Its condition is added after the ComAnd condition on the partner type.
                _filtroParceiroPorLimitarLinha.LimiteRegistro = 2000;
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new()
                    {
                        Operacao = CondicaoOperacaoEnum.ComAnd,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = parceiro.CodigoDoTipoDeParceiro
                    },
                    new()
                    {
                        Filtros = new List<dynamic>()
                        {
                            _filtroParceiroPorLimitarLinha
                        }
                    }
                };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void PreencherEmpresaLocalLogada()
        {
            // Every company configured for the logged database is loaded; an empty result stops
            // with an error naming that database.
            var empresasLocal = _servicoDeEmpresaLocal.ObterPor(_empresaLocalLogada.BancoDeDados);
            if (!empresasLocal.Any()) throw new Exception($"Não existe empresa configurada para o banco [{_empresaLocalLogada.BancoDeDados}]");
            // The company with the lowest Codigo is chosen. For example, companies 3, 1 and 7 give
            // 1.
            _empresaLocalSelecionada = empresasLocal.OrderBy(x => x.Codigo).FirstOrDefault();
            if (_empresaLocalSelecionada == null) throw new Exception($"Nenhuma empresa local para o banco de dados [{_empresaLocalLogada.BancoDeDados}] selecionada para o usuário");
        }
    }
}

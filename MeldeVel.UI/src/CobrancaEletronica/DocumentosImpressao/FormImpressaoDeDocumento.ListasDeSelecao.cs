/*
 * Sets up the filters and selection lists of the document printing form, which has two parallel
 * sets of controls: the plain ones and the ones ending in Lc. Each Formatar method resolves an
 * ITodasListaDeSelecao for one entity and attaches it to a code editor and a name editor. It
 * passes a before-handler that sets the database and filter, and an after-handler that copies the
 * chosen record into both editors. The company handlers write the shared _empresaLocalSelecionada
 * field, which the project and partner before-handlers read, so a company must be chosen, or
 * preset from the logged base, before those lists can run. Choosing a company also refills the
 * payment method combos, and the export helpers ask for a folder or a file, throwing when the
 * dialog is cancelled.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        /// <summary>
        /// Starts both date ranges, main and Lc, on today, so by default the filter covers a single
        /// day.
        /// </summary>
        private void PreencherFiltros()
        {
            // In a custom .NET format the "/" is replaced by the current culture's date separator,
            // so the text follows the culture rather than always showing a slash.
            txtTaxDateStart.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtTaxDateEnd.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtTaxDateStartLc.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtTaxDateEndLc.Text = DateTime.Today.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// The code editor and the name editor share one list source but search it by a different
        /// column, PrjCode or PrjName.
        /// </summary>
        private void FormatarListaDeSelecaoProjeto()
        {
            var listaDeSelecaoSboProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            var listaDeSelecaoParametroProjetoCode = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            var listaDeSelecaoParametroProjetoName = new ListaDeSelecaoParametroSboProjeto("PrjName");

            // Both editors get the same before and after handlers, so picking a project from
            // either one fills both fields.
            projectEdit.CriarListaDeSelecaoPara(this, listaDeSelecaoSboProjeto, listaDeSelecaoParametroProjetoCode, AntesDeSelecionarProjeto, AposSelecionarProjeto);
            projectNameEdit.CriarListaDeSelecaoPara(this, listaDeSelecaoSboProjeto, listaDeSelecaoParametroProjetoName, AntesDeSelecionarProjeto, AposSelecionarProjeto);
        }

        /// <summary>
        /// Copies the chosen project's code and name into the main tab editors. A null selection
        /// leaves the current values as they are.
        /// </summary>
        private void AposSelecionarProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (sboProjetoArg.ObjetoSelecionado is null)
                    return;

                projectEdit.EditValue = sboProjetoArg.ObjetoSelecionado.PrjCode;
                projectNameEdit.EditValue = sboProjetoArg.ObjetoSelecionado.PrjName;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown, so the list control never
                // sees them.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Used by the project lists of both tabs. The database check and assignment only run when
        /// the argument already carries an object; with a null ObjetoSelecionado it returns without
        /// doing anything.
        /// </summary>
        private void AntesDeSelecionarProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (sboProjetoArg.ObjetoSelecionado is null)
                    return;

                // This check uses IsNullOrEmpty, so an empty database name also stops the list.
                // The partner handlers below reject only null.
                if (string.IsNullOrEmpty(_empresaLocalSelecionada.BancoDeDados))
                {
                    // The stop flag is set before throwing, so the list is told to halt even
                    // though the exception is caught below and only turned into a message.
                    sboProjetoArg.PararExecucao = true;
                    throw new Exception($"Selecione a Empresa");
                }

                // Passes the company's database name to the list, so the projects are read from
                // the selected company's base.
                sboProjetoArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// This is the Lc tab copy. It reuses AntesDeSelecionarProjeto and differs only in the
        /// after-handler, which fills the Lc editors.
        /// </summary>
        private void FormatarListaDeSelecaoProjetoLc()
        {
            var listaDeSelecaoSboProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            var listaDeSelecaoParametroProjetoCode = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            var listaDeSelecaoParametroProjetoName = new ListaDeSelecaoParametroSboProjeto("PrjName");

            projectEditLc.CriarListaDeSelecaoPara(this, listaDeSelecaoSboProjeto, listaDeSelecaoParametroProjetoCode, AntesDeSelecionarProjeto, AposSelecionarProjetoLc);
            projectNameEditLc.CriarListaDeSelecaoPara(this, listaDeSelecaoSboProjeto, listaDeSelecaoParametroProjetoName, AntesDeSelecionarProjeto, AposSelecionarProjetoLc);
        }

        /// <summary>
        /// Mirrors AposSelecionarProjeto but writes only to the Lc editors. The main tab project
        /// fields are not touched.
        /// </summary>
        private void AposSelecionarProjetoLc(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                if (sboProjetoArg.ObjetoSelecionado is null)
                    return;

                projectEditLc.EditValue = sboProjetoArg.ObjetoSelecionado.PrjCode;
                projectNameEditLc.EditValue = sboProjetoArg.ObjetoSelecionado.PrjName;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Returns an empty string when the configuration is not loaded or folder choice is turned
        /// off, so callers must treat empty as "no directory chosen".
        /// </summary>
        private string ObterDiretorioParaExportacaoSeNecessario()
        {
            if (_configuracaoGeral is null || !_configuracaoGeral.SelecionarDiretorioNaExportacaoBoleto)
                return string.Empty;

            var folderBrowserDiretorio = new FolderBrowserDialog();
            // Any result other than OK, including closing the dialog, aborts the export with an
            // exception that the caller has to catch.
            if (folderBrowserDiretorio.ShowDialog() != DialogResult.OK)
            {
                throw new Exception("O Diretório para a exportação do arquivo não foi selecionado");
            }

            return folderBrowserDiretorio.SelectedPath;
        }

        /// <summary>
        /// Returns the full path of the batch PDF. It is built automatically when the billing
        /// parameter allows it; otherwise it is asked for.
        /// </summary>
        private string ObterNomeDoArquivoParaExportacao(ParametroCobranca parametro)
        {
            if (parametro != null && parametro.NaoExigirNomeArquivoExportacaoEmLote)
            {
                // The generated name puts the date and then the time in the temp folder. For
                // example, at 14:05:09 the time part is 140509, giving
                // boletos_<ddMMyyyy>_140509.pdf.
                var diretorioTemporario = Path.GetTempPath();
                var dataAtual = $"boletos_{DateTime.Today.ToString("ddMMyyyy")}_{DateTime.Now.ToString("HHmmss")}.pdf"; 
                return Path.Combine(diretorioTemporario, dataAtual);
            }

            // Here no parameter is given, or a name is required, so the user must pick the file.
            // The filter limits the dialog to PDF files.
            var saveFileDialogArquivos = new SaveFileDialog();
            saveFileDialogArquivos.Filter = "Arquivos PDFs (*.pdf)|*.pdf";

            if (saveFileDialogArquivos.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the save dialog throws, so the batch export cannot go ahead without a
                // target file.
                throw new Exception("O nome do arquivo para a exportação de boletos em lote não foi informado!");
            }

            return saveFileDialogArquivos.FileName;
        }

        /// <summary>
        /// Reads _configuracaoGeral without a null check, so the configuration must be loaded
        /// before this runs. The grouping check boxes on both tabs follow one flag.
        /// </summary>
        private void MostrarObjetos()
        {
            createGroupedBoeCheckBox.Visible = createGroupedBoeCheckBoxLc.Visible = _configuracaoGeral.PermiteAgruparBoleto;
            // The payment method name and its label are hidden when a contract can be picked while
            // generating boletos.
            txtPayMethodName.Visible = _configuracaoGeral.PermiteSelecionarContratoNaGeracaoDeBoleto ? false : true;
            lblPaymentMethod.Visible = _configuracaoGeral.PermiteSelecionarContratoNaGeracaoDeBoleto ? false : true;
        }

        /// <summary>
        /// Partner lists search by Codigo in the code editor and by RazaoSocial in the name editor,
        /// both over one resolved source.
        /// </summary>
        private void FormatarListaDeSelecaoParceiro()
        {
            var listaDeSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.Codigo));
            var listaDeSelecaoParametroRazaoSocial = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.RazaoSocial));

            txtCardCode.CriarListaDeSelecaoPara(this, listaDeSelecaoParceiro, listaDeSelecaoParametroCodigo, AntesDeSelecionarParceiro, AposSelecionarParceiro);
            txtCardName.CriarListaDeSelecaoPara(this, listaDeSelecaoParceiro, listaDeSelecaoParametroRazaoSocial, AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado is null)
                    return;

                txtCardCode.EditValue = parceiroArg.ObjetoSelecionado.Codigo;
                txtCardName.EditValue = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs before the main tab partner list opens. It sets the company database and limits the
        /// list to customers.
        /// </summary>
        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado is null)
                    return;

                // Only null is rejected here. An empty database name passes and is sent to the
                // list as it is.
                if (_empresaLocalSelecionada.BancoDeDados is null)
                {
                    parceiroArg.PararExecucao = true;
                    throw new Exception("Empresa não informada no contrato");
                }

                parceiroArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;

                // This Parceiro is built only to read its CodigoDoTipoDeParceiro, so the filter
                // value comes from the Cliente type the same way the entity works it out.
                var condicaoParceiroCliente = new Parceiro
                {
                    TipoDeParceiro = TipoDeParceiro.Cliente,
                };

                // Replaces any previous conditions with a single And condition, so the list shows
                // only partners whose type code matches the customer code.
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao> {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.And,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = condicaoParceiroCliente.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// This is the Lc tab copy, with its own handler pair. The before-handler matches
        /// AntesDeSelecionarParceiro, and the after-handler fills the Lc editors.
        /// </summary>
        private void FormatarListaDeSelecaoParceiroLc()
        {
            var listaDeSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.Codigo));
            var listaDeSelecaoParametroRazaoSocial = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.RazaoSocial));

            txtCardCodeLc.CriarListaDeSelecaoPara(this, listaDeSelecaoParceiro, listaDeSelecaoParametroCodigo, AntesDeSelecionarParceiroLc, AposSelecionarParceiroLc);
            txtCardNameLc.CriarListaDeSelecaoPara(this, listaDeSelecaoParceiro, listaDeSelecaoParametroRazaoSocial, AntesDeSelecionarParceiroLc, AposSelecionarParceiroLc);
        }
        private void AposSelecionarParceiroLc(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado is null)
                    return;

                txtCardCodeLc.EditValue = parceiroArg.ObjetoSelecionado.Codigo;
                txtCardNameLc.EditValue = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same database check and customer filter as AntesDeSelecionarParceiro. It is kept
        /// separate only as the Lc tab's handler.
        /// </summary>
        private void AntesDeSelecionarParceiroLc(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado is null)
                    return;

                if (_empresaLocalSelecionada.BancoDeDados is null)
                {
                    parceiroArg.PararExecucao = true;
                    throw new Exception("Empresa não informada no contrato");
                }

                parceiroArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;

                var condicaoParceiroCliente = new Parceiro
                {
                    TipoDeParceiro = TipoDeParceiro.Cliente,
                };

                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao> {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.And,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = condicaoParceiroCliente.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// No before-handler is passed, since the company list does not depend on anything chosen
        /// earlier.
        /// </summary>
        private void FormatarListaDeSelecaoDeEmpresa()
        {
            var listaDeSelecaoEmpresaLocal = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.Codigo));
            var listaDeSelecaoParametroBancoDeDados = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.BancoDeDados));

            txtCodCompany.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresaLocal, listaDeSelecaoParametroCodigo, null, AposSelecionarUmaEmpresa);
            txtCompanyName.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresaLocal, listaDeSelecaoParametroBancoDeDados, null, AposSelecionarUmaEmpresa);

            // When the flag is off, the editors stay enabled and empty until the user picks a
            // company.
            if (!_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
                return;

            // When the flag is on, both editors are locked and preset from
            // _empresaLocalSelecionada, which must therefore already be set before this runs.
            txtCodCompany.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyName.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyName.EditValue = _empresaLocalSelecionada.BancoDeDados;
            // Codigo is turned into a string here. The selection handlers below assign it without
            // conversion.
            txtCodCompany.EditValue = _empresaLocalSelecionada.Codigo.ToString();
        }

        private void FormatarListaDeSelecaoDeEmpresaLc()
        {
            var listaDeSelecaoEmpresaLocal = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.Codigo));
            var listaDeSelecaoParametroBancoDeDados = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.BancoDeDados));

            txtCodCompanyLc.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresaLocal, listaDeSelecaoParametroCodigo, null, AposSelecionarUmaEmpresaLc);
            txtCompanyNameLc.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresaLocal, listaDeSelecaoParametroBancoDeDados, null, AposSelecionarUmaEmpresaLc);

            if (!_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
                return;

            txtCodCompanyLc.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyNameLc.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyNameLc.EditValue = _empresaLocalSelecionada.BancoDeDados;
            txtCodCompanyLc.EditValue = _empresaLocalSelecionada.Codigo.ToString();
        }

        /// <summary>
        /// The main tab handler. It stores the company in the shared field, copies it into the
        /// editors of both tabs so they stay in step, and refills the payment combos.
        /// </summary>
        private void AposSelecionarUmaEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                if (empresaArg.ObjetoSelecionado is null)
                    return;

                _empresaLocalSelecionada = empresaArg.ObjetoSelecionado;

                txtCodCompany.EditValue = empresaArg.ObjetoSelecionado.Codigo;
                txtCompanyName.EditValue = empresaArg.ObjetoSelecionado.BancoDeDados;

                txtCodCompanyLc.EditValue = empresaArg.ObjetoSelecionado.Codigo;
                txtCompanyNameLc.EditValue = empresaArg.ObjetoSelecionado.BancoDeDados;

                PreencherFormasDePagamento();

                // In logged-base-only mode the parameters are not reloaded here. Otherwise
                // PreencherParametros runs for the newly chosen company.
                if (_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada) return;

                PreencherParametros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AposSelecionarUmaEmpresaLc(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                if (empresaArg.ObjetoSelecionado is null)
                    return;

                // This updates the shared company used by both tabs. Unlike the handler above, it
                // does not reload parameters.
                _empresaLocalSelecionada = empresaArg.ObjetoSelecionado;

                // Updates the Lc editors first and then mirrors the same company onto the main tab
                // editors.
                txtCodCompanyLc.EditValue = empresaArg.ObjetoSelecionado.Codigo;
                txtCompanyNameLc.EditValue = empresaArg.ObjetoSelecionado.BancoDeDados;

                txtCodCompany.EditValue = empresaArg.ObjetoSelecionado.Codigo;
                txtCompanyName.EditValue = empresaArg.ObjetoSelecionado.BancoDeDados;

                PreencherFormasDePagamento();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Needs a selected company, since its database decides which payment methods are loaded.
        /// Without one it throws before touching the combos.
        /// </summary>
        private void PreencherFormasDePagamento()
        {
            if (_empresaLocalSelecionada is null) throw new Exception("Selecione a Empresa");

            cboPayCode.ValidValues.Clear();
            cboPayCode.ValidValues.Add(string.Empty, "Todos");

            cboFormaDePagamento.ValidValues.Clear();
            cboFormaDePagamento.ValidValues.Add(string.Empty, "Todos");

            // Only receiving methods of the boleto type from the company's database are fetched.
            // Each one is added to both combos with the same key and description.
            var formasDepagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, _empresaLocalSelecionada.BancoDeDados);
            foreach (var formaDePagamento in formasDepagamento)
            {
                cboPayCode.ValidValues.Add(formaDePagamento.Codigo, formaDePagamento.Descricao);
                cboFormaDePagamento.ValidValues.Add(formaDePagamento.Codigo, formaDePagamento.Descricao);
            }

            cboPayCode.Select(string.Empty, BoSearchKey.psk_ByValue);
            cboFormaDePagamento.Select(string.Empty, BoSearchKey.psk_ByValue);
        }
    }
}

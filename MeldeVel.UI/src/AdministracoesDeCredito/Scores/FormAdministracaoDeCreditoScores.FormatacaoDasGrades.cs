/*
 * Sets up the DevExpress grid views of the credit score administration form and loads the detail
 * grids for the score row in focus. Each FormatarGrid method declares the columns of one view from
 * a domain type, with captions and display formats. Some also add a footer with a row count or a
 * sum, and each attaches an export menu. Errors during setup go to the SAP status bar.
 * ObterCodigoLinha reads the Codigo of the focused row in the view it is given, and the
 * PreencheGrid…Linha methods pass that code to the service to fill the protestos, débitos,
 * cadastro and atividade grids.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores
{
    public partial class FormAdministracaoDeCreditoScores : Obberel.UI.Form
    {
        /// <summary>
        /// Defines the cadastro columns with no footer or summary, because
        /// PreencheGridCadastroLinha always binds this grid to a list holding exactly one record.
        /// ComoData is chained right after the two date fields, DataNascimento and
        /// DataSituacaoCadastral.
        /// </summary>
        void FormatarGridCadastro()
        {
            try
            {
                viewCadastroScore.DefinirColunasCom<AdministracaoCreditoScoreCadastro>()
                .IncluirCampo(p => p.NomeFantasia, "Nome Fantasia")
                .IncluirCampo(p => p.DataNascimento, "Data Nascimento")
                .ComoData()
                .IncluirCampo(p => p.Idade, "Idade Empresa")
                .IncluirCampo(p => p.Sexo, "Sexo")
                .IncluirCampo(p => p.ObitoProvavel, "Óbito Provável")
                .IncluirCampo(p => p.Rg, "RG")
                .IncluirCampo(p => p.UfRg, "UF RG")
                .IncluirCampo(p => p.SituacaoCadastral, "Situação Cadastral")
                .IncluirCampo(p => p.DataSituacaoCadastral, "Data Situação Cadastral")
                .ComoData()
                .IncluirCampo(p => p.PorteEmpresa, "Porte Empresa")
                .IncluirCampo(p => p.NaturezaJuridica, "Natureza Jurídica")
                .IncluirCampo(p => p.Site, "Site")
                .IncluirCampo(p => p.QuantidadeFuncionarios, "Qtd Funcionários")
                .IncluirCampo(p => p.NomeMae, "Nome da Mãe")
                .IncluirCampo(p => p.CpfMae, "CPF da Mãe");

                // Runs only after the columns are defined, so the export menu is attached to a
                // view that is already configured.
                PreencherMenuDeImportacao(viewCadastroScore);
            }
            catch (Exception exc)
            {
                // The exception is not rethrown. The form keeps loading, and whatever this try
                // block had not yet reached (the export menu here) is skipped for this grid.
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridScores()
        {
            try
            {
                // The Parceiro column gets an orange arrow of type lf_BusinessPartner.
                // DataConsulta is formatted with date and time, while the other grids use date
                // only.
                viewAdministracoesScore.DefinirColunasCom<AdministracaoCreditoScore>()
                .IncluirCampo(p => p.Codigo, "Código")
                .IncluirCampo(p => p.DataConsulta, "Data Consulta")
                .ComoDataHora()
                .IncluirCampo(p => p.ParceiroCodigo, "Parceiro")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(p => p.ParceiroNome, "Nome do Parceiro")
                .IncluirCampo(p => p.ParceiroDocumento, "CPF/CNPJ")
                .IncluirCampo(p => p.EntidadeDescricao, "Entidade")
                .IncluirCampo(p => p.Produto, "Produto")
                .IncluirCampo(p => p.ScorePontos, "Score")
                .IncluirCampo(p => p.Classe, "Classe")
                .IncluirCampo(p => p.TipoRiscoCreditoDescricao, "Risco de Crédito")
                .IncluirCampo(p => p.RendaPresumida, "Renda Presumida")
                .ComoDecimal()
                .IncluirCampo(p => p.Protocolo, "Protocolo")
                .IncluirCampo(p => p.Usuario, "Usuário")
                .IncluirCampo(p => p.Observacoes, "Observações");

                // The footer has to be visible, or the count summary set up on the next line would
                // not show.
                viewAdministracoesScore.OptionsView.ShowFooter = true;
                // The count summary looks the column up by field name, so it must come after
                // DefinirColunasCom has created the columns. nameof keeps the name tied to the
                // property.
                AddCountSummary(viewAdministracoesScore, nameof(AdministracaoCreditoScore.Codigo));
                // Each call to this method adds another subscription, so running it twice would
                // raise the handler twice per focus change.
                viewAdministracoesScore.FocusedRowChanged += ViewAdministracoesScoreOnFocusedRowChanged;
                PreencherMenuDeImportacao(viewAdministracoesScore);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridCobEmAberto()
        {
            try
            {
                // The Documento column's arrow calls CriarSetaLaranjaParaDocumento instead of a
                // fixed linked-object type, because the document type varies per row. SaldoParcela
                // gets a footer sum instead of a row count.
                viewCobEmAberto.DefinirColunasCom<AdministracaoCreditoScoreCobrancaEmAberto>()
                .IncluirCampo(p => p.FilialDescricao, "Filial")
                .IncluirCampo(p => p.TipoDocumentoDescricao, "Tipo de Documento")
                .IncluirCampo(p => p.DocumentoId, "Documento")
                .ComSetaLaranja(CriarSetaLaranjaParaDocumento)
                .IncluirCampo(p => p.SerieDoDocumento, "Nº do Documento")
                .IncluirCampo(p => p.ParcelaId, "Parcela")
                .IncluirCampo(p => p.DataDocumento, "Data do Documento")
                .ComoData()
                .IncluirCampo(p => p.DataVencimento, "Data de Vencimento")
                .ComoData()
                .IncluirCampo(p => p.FormaPagamentoDescricao, "Forma de Pagamento")
                .IncluirCampo(p => p.ContratoDescricao, "Contrato")
                .IncluirCampo(p => p.NossoNumero, "Nosso Número")
                .IncluirCampo(p => p.SaldoParcela, "Saldo da Parcela")
                .ComoDecimal()
                .SomarNoRodape();

                // Makes the SaldoParcela sum from SomarNoRodape visible.
                viewCobEmAberto.OptionsView.ShowFooter = true;
                PreencherMenuDeImportacao(viewCobEmAberto);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridAtividade()
        {
            try
            {
                viewAtividadeScore.DefinirColunasCom<AdministracaoCreditoScoreAtividade>()
                .IncluirCampo(p => p.Principal, "Principal")
                .IncluirCampo(p => p.Cnae, "CNAE")
                .IncluirCampo(p => p.Descricao, "Descrição")
                .IncluirCampo(p => p.Grupo, "Grupo");
                viewAtividadeScore.OptionsView.ShowFooter = true;

                // Counts rows on the Principal column. Any column present in every row would give
                // the same number.
                AddCountSummary(viewAtividadeScore, nameof(AdministracaoCreditoScoreAtividade.Principal));

                PreencherMenuDeImportacao(viewAtividadeScore);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridEmpresa()
        {
            try
            {
                viewEmpresaScore.DefinirColunasCom<AdministracaoCreditoScoreEmpresa>()
                .IncluirCampo(p => p.RazaoSocial, "Razão Social")
                .IncluirCampo(p => p.Cargo, "Cargo")
                .IncluirCampo(p => p.Cnpj, "CNPJ")
                .IncluirCampo(p => p.DataEntrada, "Data de Entrada")
                .ComoData();
                viewEmpresaScore.OptionsView.ShowFooter = true;

                // Same count pattern as the other detail grids, anchored on RazaoSocial.
                AddCountSummary(viewEmpresaScore, nameof(AdministracaoCreditoScoreEmpresa.RazaoSocial));

                PreencherMenuDeImportacao(viewEmpresaScore);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridSocio()
        {
            try
            {
                viewSocioScore.DefinirColunasCom<AdministracaoCreditoScoreSocio>()
                .IncluirCampo(p => p.NomeOuRazaoSocial, "Nome ou Razão Social")
                .IncluirCampo(p => p.Documento, "Documento")
                .IncluirCampo(p => p.DataEntrada, "Data Entrada")
                .ComoData();
                viewSocioScore.OptionsView.ShowFooter = true;

                // The count sits under NomeOuRazaoSocial, the first column of this grid.
                AddCountSummary(viewSocioScore, nameof(AdministracaoCreditoScoreSocio.NomeOuRazaoSocial));

                PreencherMenuDeImportacao(viewSocioScore);

            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridEndereco()
        {
            try
            {
                viewEnderecoScore.DefinirColunasCom<AdministracaoCreditoScoreEndereco>()
                .IncluirCampo(p => p.Logradouro, "Logradouro")
                .IncluirCampo(p => p.TipoLogradouro, "Tipo Logradouro")
                .IncluirCampo(p => p.Numero, "Número")
                .IncluirCampo(p => p.Complemento, "Complemento")
                .IncluirCampo(p => p.Bairro, "Bairro")
                .IncluirCampo(p => p.Cidade, "Cidade")
                .IncluirCampo(p => p.Uf, "UF")
                .IncluirCampo(p => p.Cep, "CEP")
                .IncluirCampo(p => p.Latitude, "Latitude")
                .IncluirCampo(p => p.Longitude, "Longitude");
                viewEnderecoScore.OptionsView.ShowFooter = true;

                // The count is anchored on Logradouro, the first of the ten address columns.
                AddCountSummary(viewEnderecoScore, nameof(AdministracaoCreditoScoreEndereco.Logradouro));

                PreencherMenuDeImportacao(viewEnderecoScore);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridContato()
        {
            try
            {
                viewContatoScore.DefinirColunasCom<AdministracaoCreditoScoreContato>()
                .IncluirCampo(p => p.Telefone, "Telefone")
                .IncluirCampo(p => p.WhatsApp, "WhatsApp")
                .IncluirCampo(p => p.Email, "Email")
                .IncluirCampo(p => p.Relacao, "Relação")
                .IncluirCampo(p => p.UltimoContato, "Último Contato")
                .IncluirCampo(p => p.NaoPertube, "Não Pertube");
                viewContatoScore.OptionsView.ShowFooter = true;

                // Telefone carries the count even though some contacts may be email-only, because
                // Count tallies rows regardless of the cell value.
                AddCountSummary(viewContatoScore, nameof(AdministracaoCreditoScoreContato.Telefone));

                PreencherMenuDeImportacao(viewContatoScore);
            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        void FormatarGridUltimaConsulta()
        {
            try
            {
                viewUltimaConsulta.DefinirColunasCom<AdministracaoCreditoScoreUltimaConsulta>()
                .IncluirCampo(p => p.Consultante, "Consultante")
                .IncluirCampo(p => p.DataOcorrencia, "Data Ocorrência");
                viewUltimaConsulta.OptionsView.ShowFooter = true;

                // This grid has only two columns; the count goes under Consultante.
                AddCountSummary(viewUltimaConsulta, nameof(AdministracaoCreditoScoreUltimaConsulta.Consultante));

                PreencherMenuDeImportacao(viewUltimaConsulta);

            }
            catch (Exception exc)
            {
                ApplicationSAP.GetInstance().StatusBar(exc.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Reads the row from viewCobEmAberto's focus and not from sender. This works because
        /// pressing the arrow in a cell puts focus on that row.
        /// </summary>
        void CriarSetaLaranjaParaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // With no valid focused row, for example an empty grid, the handler does nothing.
                // The finally block still resets the cursor.
                if (!viewCobEmAberto.IsValidRowHandle(viewCobEmAberto.FocusedRowHandle))
                    return;

                // The as cast yields null when the focused row is not a cobrança record, for
                // example a group row, and the next check then exits.
                var registro = viewCobEmAberto.GetRow(viewCobEmAberto.FocusedRowHandle) as AdministracaoCreditoScoreCobrancaEmAberto;

                if (registro is null)
                    return;

                int documento = registro.DocumentoId;
                int tipoDocumento = registro.TipoDocumento;

                // The wait cursor is set only after both early exits. The finally block restores
                // the default cursor on every path, including exceptions from the linked-button
                // call.
                Cursor.Current = Cursors.WaitCursor;
                // The row's TipoDocumento is used as the linked-object type through its absolute
                // value, so TipoDocumento -13 and 13 both give (BoLinkedObject)13. Values carries
                // the single DocumentoId to open.
                LinkedButtonEventArgs pEvents = new(){LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento), Values = new List<object>() { documento }};

                // Errors from opening the linked document reach ShowMessageError, unlike the setup
                // methods, which use the status bar.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this,pEvents);

            }
            catch (Exception exc)  { ShowMessageError(exc); }
            finally { Cursor.Current = Cursors.Default; }
        }
        /// <summary>
        /// Every FormatarGrid method goes through this wrapper, so the export menu is attached in
        /// one place.
        /// </summary>
        void PreencherMenuDeImportacao(GridView viewScore)  => GridViewExtension.CreateMenuExport(viewScore);
        /// <summary>
        /// pFieldName must be the field name of a column already created on pGridView. The footer
        /// shows the count only when OptionsView.ShowFooter is true, which each caller sets.
        /// </summary>
        private void AddCountSummary(GridView pGridView, string pFieldName)
        {
            GridSummaryItem item = pGridView.Columns[pFieldName].SummaryItem;
            item.SummaryType = SummaryItemType.Count;
            // N0 adds group separators and no decimals, so 1234 rows show as "Linhas 1.234" under
            // Brazilian culture, or "Linhas 1,234" under an English one.
            item.DisplayFormat = "Linhas {0:N0}";
        }
        /// <summary>
        /// Returns 0 when no valid row is focused or the row is not an AdministracaoCreditoScore.
        /// Callers pass that 0 to the service unchanged. The parameter hides the form field of the
        /// same name, so the view passed in is the one read.
        /// </summary>
        int ObterCodigoLinha(GridView viewAdministracoesScore)
        {
            if (!viewAdministracoesScore.IsValidRowHandle(viewAdministracoesScore.FocusedRowHandle))
                return 0;

            var registro = viewAdministracoesScore.GetFocusedRow() as AdministracaoCreditoScore;

            if (registro is null)
                return 0;

            return registro.Codigo;
        }

        void PreencheGridProtestoLinha(GridView viewAdministracoesScore)
        {
            // Clearing the grid first means that if ObterProtestos throws, the grid stays empty
            // instead of showing the previous score's protestos.
            viewProtestosScore.GridControl.DataSource = new List<AdministracaoCreditoScoreProtesto>();
            int codigo = ObterCodigoLinha(viewAdministracoesScore);
            viewProtestosScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore.ObterProtestos(codigo);
            // Resizes the columns to fit the newly bound rows.
            viewProtestosScore.BestFitColumns();
        }
        void PreencheGridDebitoLinha(GridView viewAdministracoesScore)
        {
            // Same clear-then-load order as the protestos grid, so a failed ObterDebitos call
            // leaves the grid empty instead of showing stale débitos.
            viewDebitoScore.GridControl.DataSource = new List<AdministracaoCreditoScoreDebito>();
            int codigo = ObterCodigoLinha(viewAdministracoesScore);
            viewDebitoScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore.ObterDebitos(codigo);
            viewDebitoScore.BestFitColumns();
        }
        /// <summary>
        /// Unlike the other fillers, this one does not clear the grid first. The service returns
        /// one cadastro record, not a list, so it is wrapped in a new list before binding.
        /// </summary>
        void PreencheGridCadastroLinha(GridView viewAdministracoesScore)
        {
            List<AdministracaoCreditoScoreCadastro> registros = new();
            int codigo = ObterCodigoLinha(viewAdministracoesScore);
            // The record is added whatever it is, and a codigo of 0 from ObterCodigoLinha is still
            // sent to ObterCadastro.
            registros.Add(_servicoDeAdministracaoDeCreditoScore.ObterCadastro(codigo));
            viewCadastroScore.GridControl.DataSource = registros;
            viewCadastroScore.BestFitColumns();
        }
        void PreencheGridAtividadeLinha(GridView viewAdministracoesScore)
        {
            // Empties the atividade grid before the service call, so a failed ObterAtividade call
            // shows no rows instead of the previous score's.
            viewAtividadeScore.GridControl.DataSource = new List<AdministracaoCreditoScoreAtividade>();
            int codigo = ObterCodigoLinha(viewAdministracoesScore);
            viewAtividadeScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore.ObterAtividade(codigo);
            viewAtividadeScore.BestFitColumns();
        }
    }
}

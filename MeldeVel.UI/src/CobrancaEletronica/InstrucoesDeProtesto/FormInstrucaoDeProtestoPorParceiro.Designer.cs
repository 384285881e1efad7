using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.InstrucoesDeProtesto
{
    partial class FormInstrucaoDeProtestoPorParceiro
    {
        #region variaveis Privadas
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeInstrucaoDeProtesto _servidoInstrucaoDeProtesto;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private EmpresaLocal _empresaLocalSelecionada;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IPermissao _permissao;
        #endregion

        #region Inicializar
        private void PrepararTela()
        {
            try
            {
                FormatarGridParceiros();
                FormatarGridIstrucaoProtestoParceiro();
                PreencherContratos();
                PreencherInstrucaoDeProtesto();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void FormatarGridIstrucaoProtestoParceiro()
        {
            viewInstrucso
                    .DefinirColunasCom<InstrucaoDeProtestoDoParceiro>()
                    .IncluirCampo<InstrucaoDeProtestoDoParceiro, string>((p) => p.ParceiroCodigo, "Código do Parceiro")
                    .ComSetaLaranja<InstrucaoDeProtestoDoParceiro>(AoClicarNaInstrucaoParceiroSetaLaranja)
                    .IncluirCampo<InstrucaoDeProtestoDoParceiro, string>((p) => p.ParceiroNome, "Nome do Parceiro");
        }

        private void AoClicarNaInstrucaoParceiroSetaLaranja(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var view = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

                if (view == null)
                    return;

                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (!(view.GetFocusedRow() is InstrucaoDeProtestoDoParceiro linha)) return;
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A base de dados do parceiro selecinado é diferente da base da empresa logada!");

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { linha.ParceiroCodigo }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void FormatarGridParceiros()
        {
            viewParceiro
                    .DefinirColunasCom<Parceiro>()
                    .IncluirCampo<Parceiro, string>((p) => p.Codigo, "Código do Parceiro")
                    .ComSetaLaranja<Parceiro>(AoClicarNaParceiroSetaLaranja)
                    .IncluirCampo<Parceiro, string>((p) => p.RazaoSocial, "Nome do Parceiro");
        }

        private void AoClicarNaParceiroSetaLaranja(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var view = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

                if (view == null)
                    return;

                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;

                if (!(view.GetFocusedRow() is Parceiro linha)) return;
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A base de dados do parceiro selecinado é diferente da base da empresa logada!");

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { linha.Codigo }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherGridParceiros(List<InstrucaoDeProtestoDoParceiro> instrucaoDeProtestoDoParceiros = null)
        {
            var contrato = _servicoDeContratoBancario.ObterPor(ObterContratoBancarioSelecionado(),true);

            if (contrato == null)
                throw new Exception("Não ha contrato bancário selecionado");

            _empresaLocalSelecionada = _servicoDeEmpresaLocal.ObterPor(contrato.EmpresaId);

            if (_empresaLocalSelecionada == null)
                throw new Exception($"Empresa [{contrato.EmpresaId}] do contrato não encontrada");

            var parceirosDisponiveis = _servicoDeParceiro.ObterPorTipo(TipoDeParceiro.Cliente, _empresaLocalSelecionada.BancoDeDados);


            if (instrucaoDeProtestoDoParceiros != null)
            {
                var parceirosCodigos = instrucaoDeProtestoDoParceiros.Select(p => p.ParceiroCodigo).ToList();
                parceirosDisponiveis = parceirosDisponiveis.Where(p => !parceirosCodigos.Contains(p.Codigo)).ToList();
            }


            viewParceiro.GridControl.DataSource = parceirosDisponiveis;
            viewParceiro.BestFitColumns();
        }

        private void PreencherContratos()
        {
            var contratos = _servicoDeContratoBancario.ObterTodos();

            if (contratos.Count == 0)
                throw new Exception("Não há nenhum contrato cadastrado!");

            cboContrato.ValidValues.Clear();
            contratos.ForEach(c => cboContrato.ValidValues.Add(c.Codigo, c.Descricao));
            cboContrato.SelectedItem = new ValidValue(contratos.FirstOrDefault()?.Codigo, contratos.FirstOrDefault()?.Descricao);
        }

        private void PreencherInstrucaoDeProtesto()
        {
            var instrucaoDeProtesto = _servidoInstrucaoDeProtesto.ObterTodas();

            if (instrucaoDeProtesto.Count == 0)
                throw new Exception("Não há nenhuma instrução de protesto cadastrada!");

            cboInstrucso.ValidValues.Clear();
            instrucaoDeProtesto.ForEach(c => cboInstrucso.ValidValues.Add(c.Codigo, c.Descricao));
            cboInstrucso.SelectedItem = new ValidValue(instrucaoDeProtesto.FirstOrDefault()?.Codigo, instrucaoDeProtesto.FirstOrDefault()?.Descricao);
        }
        #endregion

        #region Evento
        private void cboContrato_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var contratoId = ObterContratoBancarioSelecionado();
                var instrucaoId = ObterInstrucaoDeProtestoSelecionada();

                PreencherGridParceiros();
                PreencherInstrucaoPorParceiro(contratoId, instrucaoId);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private int ObterContratoBancarioSelecionado()
        {
            return cboContrato.Selected?.Value?.To<int>() ?? default(int);
        }

        private int ObterInstrucaoDeProtestoSelecionada()
        {
            return cboInstrucso.Selected?.Value?.To<int>() ?? default(int);
        }

        private void cboInstrucao_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var contratoId = ObterContratoBancarioSelecionado();
                var instrucaoId = ObterInstrucaoDeProtestoSelecionada();

                PreencherGridParceiros();
                PreencherInstrucaoPorParceiro(contratoId, instrucaoId);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void bpEditText_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                viewParceiro.StartIncrementalSearch(bpEditText.Text);
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void bpProtestEditText_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                viewInstrucso.StartIncrementalSearch(bpProtestEditText.Text);
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void cmdAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                var rowHandles = viewParceiro.GetSelectedRows();

                var parceirosSelecionados = new List<Parceiro>();
                foreach (var item in rowHandles)
                {
                    if (!(viewParceiro.GetRow(item) is Parceiro linha)) continue;
                    parceirosSelecionados.Add(linha);
                }

                if (parceirosSelecionados.IsEmpty()) throw new Exception("Selecione uma linha em Clientes Disponíveis.");

                var contrato = _servicoDeContratoBancario.ObterPor(ObterContratoBancarioSelecionado(), true);
                var instrucaoId = ObterInstrucaoDeProtestoSelecionada();
                if (instrucaoId == 0) throw new Exception("Nenhuma instrução de Protesto Selecionada.");

                var instrucoesDoParceiro = (List<InstrucaoDeProtestoDoParceiro>)viewInstrucso.GridControl.DataSource;

                parceirosSelecionados.ForEach(p =>
                {
                    if (instrucoesDoParceiro.Exists(i => i.ParceiroCodigo == p.Codigo)) return;
                    instrucoesDoParceiro.Add(new InstrucaoDeProtestoDoParceiro
                    {
                        EmpresaId = contrato.EmpresaId,
                        ContratoId = contrato.Codigo,
                        ParceiroCodigo = p.Codigo,
                        ParceiroNome = p.RazaoSocial,
                        InstrucaoProtestoId = instrucaoId
                    });

                    AlterarParaModoAtualizacaoSeNecessario();
                });

                PreencherGridInstrucoesDosParceiros(instrucoesDoParceiro);
                PreencherGridParceiros(instrucoesDoParceiro);
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        public void AlterarParaModoAtualizacaoSeNecessario()
        {
            UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }
        public void PreencherInstrucaoPorParceiro(int contractId, int protestId)
        {
            try
            {
                var instrucaoDoParceiro = _servidoInstrucaoDeProtesto.ObterInstrucaoDoParceiroPor(contractId, protestId);
                PreencherGridInstrucoesDosParceiros(instrucaoDoParceiro);
                PreencherGridParceiros(instrucaoDoParceiro);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoInstrucaoProtestoParceiroAtualizar, TipoDePermissaoEnum.ApenasLeitura);

                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                    return;
                }

                var instrucaoDoParceiro = (List<InstrucaoDeProtestoDoParceiro>)viewInstrucso.GridControl.DataSource;
                if (instrucaoDoParceiro == null)
                {
                    Close();
                    return;
                }

                var contratoId = ObterContratoBancarioSelecionado();
                var instrucaoId = ObterInstrucaoDeProtestoSelecionada();

                _servidoInstrucaoDeProtesto.SalvarInstrucaoDoParceiro(instrucaoDoParceiro, contratoId, instrucaoId);

                var instrucaoDoCarregada = _servidoInstrucaoDeProtesto.ObterInstrucaoDoParceiroPor(contratoId, instrucaoId);

                PreencherGridInstrucoesDosParceiros(instrucaoDoCarregada);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                var linhasSelecionadas = viewInstrucso.GetSelectedRows();
                var instrucoesSelecionadas = new List<InstrucaoDeProtestoDoParceiro>();

                foreach (var item in linhasSelecionadas)
                {
                    if (!(viewInstrucso.GetRow(item) is InstrucaoDeProtestoDoParceiro linha)) continue;
                    instrucoesSelecionadas.Add(linha);
                }

                if (instrucoesSelecionadas.IsEmpty()) throw new Exception("Selecione uma linha em Clientes Incluídos.");

                var instrucoesDoParceiro = (List<InstrucaoDeProtestoDoParceiro>)viewInstrucso.GridControl.DataSource;
                var instrucoesDoParceiroSobrou = instrucoesDoParceiro.Where(p => !instrucoesSelecionadas.Select(i => i.ParceiroCodigo).Contains(p.ParceiroCodigo)).ToList();

                AlterarParaModoAtualizacaoSeNecessario();
                PreencherGridInstrucoesDosParceiros(instrucoesDoParceiroSobrou);
                PreencherGridParceiros(instrucoesDoParceiroSobrou);
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void PreencherGridInstrucoesDosParceiros(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro)
        {
            try
            {
                viewInstrucso.GridControl.DataSource = instrucoesDoParceiro;
                viewInstrucso.RefreshData();
                viewInstrucso.BestFitColumns();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
        }

        private void lkbContrato_Click(object sender, EventArgs e)
        {
            try
            {
                var codigoContrato = ObterContratoBancarioSelecionado();

                if (codigoContrato == 0)
                    throw new Exception("Não há nenhum contrato selecionado!");

                var formContratoBancario = new FormContratoBancario(null, BoFormMode.fm_OK_MODE, codigoContrato);
                formContratoBancario.Show();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void lkbInstrucaoProtesto_Click(object sender, EventArgs e)
        {
            try
            {
                var formInstrucaoDeProtesto = new FormInstrucaoDeProtesto();
                formInstrucaoDeProtesto.Show();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        #endregion
    }
}

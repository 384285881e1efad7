/*
 * Shows a given list of payment-process error logs in a grid dialog that the user closes with OK.
 * The constructor keeps the list, builds the designer controls, defines the grid columns and then
 * binds the list as the grid's data source.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.LogsErrosProcessoPagamentos
{
    public partial class LogErroProcessoPagamentoForm : Obberel.UI.Form
    {
        List<LogErroProcessoPagamento> _logErroProcessoPagamentos;
        public LogErroProcessoPagamentoForm(List<LogErroProcessoPagamento> erroProcessoPagamentos)
        {
            // Stored before InitializeComponent so that IniciarFormulario, called right after, can
            // bind it.
            _logErroProcessoPagamentos = erroProcessoPagamentos;
            InitializeComponent();

            IniciarFormulario();
        }

        private void IniciarFormulario()
        {
            // Columns are defined before the data source is set because the view has
            // AutoPopulateColumns turned off, so only these columns appear.
            FormataGridView();
            PreencherGridView();
        }

        private void PreencherGridView()
        {
            gridLogErroProcesso.DataSource = _logErroProcessoPagamentos;
        }

        private void FormataGridView()
        {
            gridViewLogErroProcesso
                .DefinirColunasCom<LogErroProcessoPagamento>()
                .IncluirCampo(c => c.CodigoDocumento, "Código Documento")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.MensagemErro, "Mensagem Erro")
                .PermitirEdicao()
                .IncluirCampo(c => c.Erro, "Erro")
                .PermitirEdicao();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller using ShowDialog receive OK once the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

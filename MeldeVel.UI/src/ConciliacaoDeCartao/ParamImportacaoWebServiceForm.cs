/*
 * Shows a parameter dialog for a web-service card import and, on OK, rewrites the caller's list of
 * import origins. The first list entry is the template: its operator, URL and layout code fill the
 * read-only fields, and the chosen date range is written back into it. Validation then turns that
 * single template into one origin per active contract of the same operator, replacing the list's
 * contents in place so the caller sees the result through its own reference.
 */
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    public partial class ParamImportacaoWebServiceForm : Obberel.UI.Form
    {
        private readonly List<OrigemDeImportacaoDeCartao> _origemDeImportacaoDeCartao;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratosDeCartaoDeCredito;

        /// <summary>
        /// Fields are assigned before FormataControles runs because it reads them; the list must
        /// hold at least one entry.
        /// </summary>
        public ParamImportacaoWebServiceForm(List<OrigemDeImportacaoDeCartao> origemDeImportacaoDeCartao, ITodosConsolidadorDeCartao todosConsolidadorDeCartao, ITodosOsContratosDeCartaoDeCredito todosOsContratosDeCartaoDeCredito)
        {
            _origemDeImportacaoDeCartao = origemDeImportacaoDeCartao;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _todosOsContratosDeCartaoDeCredito = todosOsContratosDeCartaoDeCredito;
            InitializeComponent();
            FormataControles();
            this.cmdOk.Click += ButtonOK_Click;
        }
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's result is OK before validation; resetting it to None on failure keeps
                // the dialog open so the user can correct the dates.
                this.DialogResult = DialogResult.OK;
                ValidarDados();
                this.Close();
            }
            catch (Exception ex)
            {
                this.DialogResult = DialogResult.None;
                this.ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Builds one origin per matching contract, copying the template's shared settings and the
        /// contract's store, credentials and acquirer ids. If no contract matches, the list ends up
        /// empty.
        /// </summary>
        private void PreenherListaDeOrigemDeDados()
        {
            var lista = new List<OrigemDeImportacaoDeCartao>();
            var origem = _origemDeImportacaoDeCartao[0];
            var contratos =
                _todosOsContratosDeCartaoDeCredito.ObterTodos().Where(c =>
                    c.ConsolidadorCodigo == origem.LayoutDeConciliacao.OperadoraCodigo
                    && c.StatusEnum == StatusDoContratoEnum.ATIVO).ToList();
            var operadoraDuplicada = new List<string> { "005", "016" };
            foreach (var contrato in contratos)
            {
                // For consolidators in operadoraDuplicada, only the first contract per acquirer is
                // kept. Example: two "005" contracts with the same OperadoraCodigo give one
                // origin; the same pair under another consolidator gives two.
                if (lista.Exists(x => x.AdquirenteId == contrato.OperadoraCodigo)
                    && operadoraDuplicada.Contains(contrato.ConsolidadorCodigo))
                    continue;

                var origemDeImportacao =
                    new OrigemDeImportacaoDeCartao
                    {
                        TipoDeComunicacao = origem.TipoDeComunicacao,
                        LayoutDeConciliacao = origem.LayoutDeConciliacao,
                        CodigoLoja = contrato.CodigoLoja,
                        WsUrl = origem.WsUrl,
                        DataDeOperacaoInicial = origem.DataDeOperacaoInicial,
                        DataDeOperacaoFinal = origem.DataDeOperacaoFinal,
                        WsSenha = contrato.WsSenha,
                        WsUsuario = contrato.WsUsuario,
                        WsChaveDeAutorizacao = contrato.WsChaveDeAutorizacao,
                        WsChaveAutorizacaoRawData = contrato.WsChaveAutorizacaoRawData,
                        WsChaveAutorizacaoEncryptedData = contrato.WsChaveAutorizacaoEncryptedData,
                        Descricao = origem.Descricao,
                        AdquirenteId = contrato.OperadoraCodigo,
                        ContratoAdquirente = contrato.NumeroDoContrato
                    };
                lista.Add(origemDeImportacao);
            }
            // Cleared and refilled, not reassigned, because the field is readonly and shares the
            // caller's list.
            _origemDeImportacaoDeCartao.Clear();
            lista.ForEach(_origemDeImportacaoDeCartao.Add);
        }

        private void ValidarDados()
        {
            var inicial = dataOperacaoInicialEdit.EditValue;
            var final = dataOperacaoFinalEdit.EditValue;
            if (inicial == null)
                throw new Exception("Período inicial invalido!");
            if (final == null)
                throw new Exception("Período final invalido!");
            var dataInicial = (DateTime)inicial;
            var dataFinal = (DateTime)final;
            // Both dates must be before today. With today the 10th, the 9th passes and the 10th
            // fails; equal start and end dates are allowed.
            if (dataInicial >= DateTime.Today || dataFinal >= DateTime.Today)
                throw new Exception("Período tem que ser menor que a data atual!");

            if (dataInicial > dataFinal)
                throw new Exception("A data inicial não pode ser maior que a data final!");

            // Dates go into the template before PreenherListaDeOrigemDeDados, which copies them
            // from entry 0 into every new origin.
            _origemDeImportacaoDeCartao[0].DataDeOperacaoInicial = dataInicial;
            _origemDeImportacaoDeCartao[0].DataDeOperacaoFinal = dataFinal;
            PreenherListaDeOrigemDeDados();
        }

        private void FormataControles()
        {
            var operadora = _todosConsolidadorDeCartao.ObterPor(_origemDeImportacaoDeCartao[0].LayoutDeConciliacao.OperadoraCodigo);
            // A missing operator still shows as " - " instead of failing.
            operadoraEdit.Text = $"{operadora?.Codigo} - {operadora?.Nome}";
            urlWebServiceEdit.Text = _origemDeImportacaoDeCartao[0].WsUrl;
            webServiceApi.Text = _origemDeImportacaoDeCartao[0].LayoutDeConciliacao.CodigoDoLayout;
            // Yesterday is the latest date that passes ValidarDados, so accepting the defaults
            // imports one day.
            dataOperacaoInicialEdit.DateTime = DateTime.Today.AddDays(-1);
            dataOperacaoFinalEdit.DateTime = DateTime.Today.AddDays(-1);
            dataOperacaoInicialEdit.Focus();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex, false);
            }
        }
    }
}

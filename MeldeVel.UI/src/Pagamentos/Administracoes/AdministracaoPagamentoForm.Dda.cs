using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm
    {
        /// <summary>
        /// Saves the payment of the open payment-method tab as a forecast: the control copies its fields
        /// into the payment, the service stores it, and the tab closes.
        /// </summary>
        private void VinculaParcelaComMeiodePagamento()
        {
            if (!(paginasDeMeioDepagamento.SelectedTabPage?.Tag is IControleDeMeioDePagamento controle))
                throw new Exception("Nenhum meio de pagamento aberto!");

            controle.PreencherPropriedades();
            _servicoDePagamento.Incluir(controle.Pagamento);
            RemoverPainelCorrente();
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        /// <summary>
        /// Links the focused DDA to the installments selected on the screen, once the service has
        /// checked that their total matches the DDA's value.
        /// </summary>
        private void buttonVinculoManualDDA_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaVincM, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);
                if (!(viewDDA.GetFocusedRow() is Dda dda))
                    throw new Exception("Selecione um DDA para o vínculo manual!");

                dda.ListaDeParcelas = ObtemParcelasSeleciondas();
                _servicoDeDda.ValidacaoDasParcelasSelecionadas(dda);
                var ddasComErro = _servicoDeDda.VinculaPagamentoNoDda(new List<Dda> { dda });
                if (ddasComErro.Any())
                    throw new Exception(ddasComErro[0].ErroVinculo);

                AplicarFiltroParaBuscaDeDda();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The DDA search runs for the company logged in; without one there is nothing to search.
        /// </summary>
        private bool ValidaCabecalho()
        {
            if (!string.IsNullOrEmpty(_empresaLogada?.CompanyDb)) return true;
            ShowMessageError(new Exception("Nenhuma empresa selecionada!"));
            return false;
        }

        /// <summary>The company the DDA tab shows after a search: the one logged in, by its database.</summary>
        private sealed class EmpresaDadosBase
        {
            public string OrgId { get; set; }
        }

        private string IdEmpresaCorrentePorOrgId { get; set; }

        private EmpresaDadosBase ObterEmpresaSelecionadaNaFilial()
            => string.IsNullOrEmpty(_empresaLogada?.CompanyDb) ? null : new EmpresaDadosBase { OrgId = _empresaLogada.CompanyDb };
    }
}

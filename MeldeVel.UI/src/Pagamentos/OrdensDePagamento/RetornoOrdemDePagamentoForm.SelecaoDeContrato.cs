/*
 * Fills the status filter combo and wires contract selection for this form. The code and
 * description edits share one selection list and the same two callbacks, so a pick in either edit
 * fills both edits and _contratoSelecionado. When _exibirSomenteTituloFilialUsuario is set, both
 * the lookup list and the default contract are limited to the branch codes in _filiaisUsuario,
 * through the shared _filtraContratoBancarioDePagamentoPorFilial object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;


namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Form
    {
        private void PreencherComboDeStatus()
        {
            // Key 0 means no status filter. ToList turns the pairs into a list for the combo
            // helper, which uses Key as the value and Value as the shown text.
            var dados = new Dictionary<int, string>
            {
                {0, "Todos os status"},
                {1, "Aberto" },
                {2, "Validado"},
                {3, "Processado" }
            }.ToList();

            statusDoRetornoCbo.PreencherComboCom(dados, s => s.Key, s => s.Value);
            statusDoRetornoCbo.SelectedIndex = 0;

        }

        private void PrepararListaDeSelecaoDeContrato()
        {
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var paramCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            codigoDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, paramCodigo, AntesDeSelecionarContrato, AposSelecionarUmContrato);
            var paramNome = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, paramNome, AntesDeSelecionarContrato, AposSelecionarUmContrato);

            // Starts with an empty contract object, so _contratoSelecionado holds an object before
            // any default is loaded or any pick is made.
            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArgs)
        {
            try
            {
                if (contratoArgs == null) return;

                // Returning here leaves the lookup's conditions as they were, so without the
                // branch flag the full contract list is offered.
                if (!_exibirSomenteTituloFilialUsuario)
                    return;

                // The branch codes are copied again each time the lookup opens, so the filter
                // follows the current contents of _filiaisUsuario.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                var condicoes = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao
                    {
                        Filtros = new List<object>()
                        {
                            _filtraContratoBancarioDePagamentoPorFilial,
                        }
                    }
                };

                contratoArgs.CondicaoLista = condicoes;
            }
            catch (Exception erro)
            {
                this.ShowMessageError(erro);
            }
        }

        private void SetContratoPadrao()
        {
            ContratoBancarioDePagamento contratoPadrao;

            if (_exibirSomenteTituloFilialUsuario)
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                var contratos = _servicoDoContrato.ObterPor(filtros: new[]{_filtraContratoBancarioDePagamentoPorFilial});
                // Sorting descending on ContratoPadrao puts a contract marked as default first, if
                // the filtered set has one. Otherwise FirstOrDefault takes the first contract
                // returned, or null on an empty set.
                contratos = contratos.OrderByDescending(x => x.ContratoPadrao).ToList();

                contratoPadrao = contratos.FirstOrDefault();
            }
            else
            {
                contratoPadrao = _servicoDoContrato.ObterPadrao();
            }


            // If no contract is found, both edits and the current _contratoSelecionado stay
            // unchanged.
            if (contratoPadrao == null) return;

            codigoDoContratoEdit.EditValue = contratoPadrao.Codigo;
            nomeDoContratoEdit.EditValue = contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionado = contratoPadrao;

        }

        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                // The stored contract is looked up again by code in _todosOsContratos instead of
                // being taken from the picked row.
                _contratoSelecionado = _todosOsContratos.ObterPor(contratoEventArg.ObjetoSelecionado.Codigo);
            }
            catch (Exception erro)
            {
                // Errors are shown to the user here rather than thrown out of the selection
                // callback.
                this.ShowMessageError(erro);
            }

        }
    }
}

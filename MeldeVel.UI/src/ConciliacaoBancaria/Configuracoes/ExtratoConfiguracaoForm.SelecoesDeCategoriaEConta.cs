/*
 * Attaches selection lists to the columns of the viewDeContas grid and handles each pick by
 * copying the chosen record's code into a row. CriarListaDeSelecaoESetaLaranjaParaCategoriaConta
 * registers, per column, a list resolved through AppExtentions.Resolve, a parameter built from the
 * name of the key property, an optional before-callback that can filter or stop the list, and an
 * after-callback. Some columns also get an orange link arrow via ComoSetaLaranja. The
 * after-callbacks read the focused row of viewDeContas or viewDeCategorias, write one field, and
 * refresh the grid. They share _configuracaoDeExtratoCorrente, which supplies the bank filter, and
 * _configuracaoCategoriaDeExtratoCorrente, whose Contas list receives new account rows.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Ninject;
using SAPbobsCOM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoForm : Obberel.UI.Form
    {

        /// <summary>
        /// Registers every selection list for the account grid. It calls into viewDeContas.Columns
        /// by property name, so a column whose name differs from the
        /// ExtratoConfiguracaoCategoriaConta property makes the indexer lookup fail at this point.
        /// </summary>
        private void CriarListaDeSelecaoESetaLaranjaParaCategoriaConta() 
        {
            // One resolved list instance serves both the Agencia and the ContaBancaria columns.
            var listaConta = AppExtentions.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>(this);

            // The parameter is created with the name of ContaBancariaDaEmpresa.NumeroDaConta. This
            // same instance is passed to both bank columns below.
            var listaContaParam = new ListaDeSelecaoParametroContaBancariaDaEmpresa(nameof(ContaBancariaDaEmpresa.NumeroDaConta));

            // Agencia and ContaBancaria take the same before and after handlers, so opening either
            // column produces the same bank-filtered list and the same write-back. The link arrow
            // target comes from casting the _houseBankAccounts field to BoLinkedObject.
            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Agencia)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaConta,
                   listaContaParam,
                   AntesDeSelecionarContaBancaria,
                   AposSelecionarContaBancariaDaEmpresa)
                    .ComoSetaLaranja((Obberel.UI.BoLinkedObject)_houseBankAccounts);

            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.ContaBancaria)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaConta,
                   listaContaParam,
                   AntesDeSelecionarContaBancaria,
                   AposSelecionarContaBancariaDaEmpresa)
                    .ComoSetaLaranja((Obberel.UI.BoLinkedObject)_houseBankAccounts);

            // This chart-of-accounts list and its parameter are reused for two columns,
            // ContaContabil and ContaTransitoria.
            var listaContaContabil = AppExtentions.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>(this);
            var contaContabilSboParam = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));
            // A null before-callback means this code applies no filter, so the list opens with
            // whatever the list itself returns.
            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.ContaContabil)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaContaContabil,
                   contaContabilSboParam
                   ,
                   null,
                   AposSelecionarContaContabilParaContaCategoria)
                   .ComoSetaLaranja(Obberel.UI.BoLinkedObject.lf_GLAccounts);


            // Project list keyed by the name of SboProjeto.PrjCode. It has no before-callback, and
            // its arrow links to project codes.
            var listaProjeto = AppExtentions.Resolve<ITodasListaDeSelecao<SboProjeto>>(this);
            var projetoSboParam = new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjCode));
            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Projeto)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaProjeto,
                   projetoSboParam
                   ,
                   null,
                   AposSelecionarProjetoParaContaCategoria)
                   .ComoSetaLaranja(Obberel.UI.BoLinkedObject.lf_ProjectCodes);

            // One cost-center list and one parameter are shared by the five dimension columns.
            // Each registration differs only in its after-handler, which writes to the matching
            // DimensaoN property. None of these columns gets an orange arrow.
            var listaCentroDeCusto = AppExtentions.Resolve<ITodasListaDeSelecao<SboCentroDeCusto>>(this);
            var centroDeCustoSboParam = new ListaDeSelecaoParametroSboCentroDeCusto(nameof(SboCentroDeCusto.Codigo));
            // AntesDeSelecionarCentroDeCusto is the before-callback for all five dimension
            // columns.
            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Dimensao1)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaCentroDeCusto,
                   centroDeCustoSboParam,
                   AntesDeSelecionarCentroDeCusto,
                   AposSelecionarCCustoContaBancariaDimensao1);

            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Dimensao2)]
               .CriarListaDeSelecaoPara(viewDeContas,
               this,
                  listaCentroDeCusto,
                  centroDeCustoSboParam,
                  AntesDeSelecionarCentroDeCusto,
                  AposSelecionarCCustoContaBancariaDimensao2);

            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Dimensao3)]
               .CriarListaDeSelecaoPara(viewDeContas,
               this,
                  listaCentroDeCusto,
                  centroDeCustoSboParam,
                  AntesDeSelecionarCentroDeCusto,
                  AposSelecionarCCustoContaBancariaDimensao3);

            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Dimensao4)]
               .CriarListaDeSelecaoPara(viewDeContas,
               this,
                  listaCentroDeCusto,
                  centroDeCustoSboParam,
                  AntesDeSelecionarCentroDeCusto,
                  AposSelecionarCCustoContaBancariaDimensao4);

            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.Dimensao5)]
               .CriarListaDeSelecaoPara(viewDeContas,
               this,
                  listaCentroDeCusto,
                  centroDeCustoSboParam,
                  AntesDeSelecionarCentroDeCusto,
                  AposSelecionarCCustoContaBancariaDimensao5);


            // Uses the same list as ContaContabil, but its handler differs: it does not create a
            // row when none is focused.
            viewDeContas.Columns[nameof(ExtratoConfiguracaoCategoriaConta.ContaTransitoria)]
                .CriarListaDeSelecaoPara(viewDeContas,
                this,
                   listaContaContabil,
                   contaContabilSboParam
                   ,
                   null,
                   AposSelecionarContaTransitoriaDaContaDaCategoria)
                   .ComoSetaLaranja(Obberel.UI.BoLinkedObject.lf_GLAccounts);

        }

        /// <summary>
        /// Before-callback for both bank columns. It refuses to open the list until a bank is
        /// chosen, then restricts the list to that bank's accounts through CondicaoLista.
        /// </summary>
        void AntesDeSelecionarContaBancaria(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArgs)
        {
            // The null-conditional makes a missing configuration count the same as a configuration
            // with no BancoCodigo.
            if (_configuracaoDeExtratoCorrente?.BancoCodigo == null)
            {
                // PararExecucao is set before the throw, so the args carry the stop flag, and the
                // exception text tells the user to pick a bank first.
                contaBancariaArgs.PararExecucao = true;
                throw new Exception($@"Por favor selecione um banco");
            }

            // A single equality condition on CodigoDoBanco. For example, if BancoCodigo is "001",
            // only accounts whose CodigoDoBanco equals "001" are listed.
            var condicaoBancoConciliacaoBancaria = new List<CondicaoListaDeSelecao>()
                    {
                        new CondicaoListaDeSelecao()
                        {
                            Operacao = CondicaoOperacaoEnum.Igual,
                            Propriedade = nameof(ContaBancariaDaEmpresa.CodigoDoBanco),
                            ValorDaPropriedade = _configuracaoDeExtratoCorrente.BancoCodigo
                        }
                    };

            // The condition list replaces any CondicaoLista the args already held rather than
            // adding to it.
            contaBancariaArgs.CondicaoLista = condicaoBancoConciliacaoBancaria;
        }

        /// <summary>
        /// After-callback for ContaTransitoria. It writes the chosen account's Codigo into the
        /// focused account row.
        /// </summary>
        void AposSelecionarContaTransitoriaDaContaDaCategoria(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                // A null selection, such as a closed or cancelled list, leaves the row unchanged.
                if (sboContaContabilArg.ObjetoSelecionado is null)
                    return;

                // The "as" cast yields null when nothing is focused or the row is of another type.
                var contaCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                // Unlike the other account-row handlers, this one does not create a new row here.
                // With no focused row, the selection is discarded.
                if (contaCategoria is null)
                    return;

                contaCategoria.ContaTransitoria = sboContaContabilArg.ObjetoSelecionado.Codigo;

                // RefreshData reloads the grid from the bound objects so the new code appears.
                // RefreshEditor(true) then pushes the value into the cell editor that is still
                // open.
                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                // Every account-row handler ends with this call after a successful write; the
                // category handlers below do not.
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user here instead of being propagated back to the
                // selection list.
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// After-callback for ContaContabil. If no row is focused, it appends a new one before
        /// writing, so the first pick on an empty grid creates a row.
        /// </summary>
        void AposSelecionarContaContabilParaContaCategoria(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
        {
            try
            {
                if (sboContaContabilArg.ObjetoSelecionado is null)
                    return;


                var contaCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (contaCategoria is null)
                {
                    // The new row starts with all fields at their defaults, and only ContaContabil
                    // is set. If _configuracaoCategoriaDeExtratoCorrente is null, the Add throws,
                    // and the catch block shows the error.
                    contaCategoria = new ExtratoConfiguracaoCategoriaConta();
                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(contaCategoria);
                }


                // Stores only the account's Codigo, not the object. The grid displays this string
                // from then on.
                contaCategoria.ContaContabil = sboContaContabilArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Project handler for the category grid. It writes to the focused
        /// ExtratoConfiguracaoCategoria and returns if there is none. It calls only RefreshData,
        /// with no editor refresh or mode update.
        /// </summary>
        void AposSelecionarProjetoParaCategoria(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArg)
        {
            try
            {
                if (projetoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                // Only PrjCode is kept; any other project data on the selected object is dropped.
                tagPadraoCategoria.Projeto = projetoArg.ObjetoSelecionado.PrjCode;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Project handler for the account grid. It follows the same create-if-missing, write,
        /// refresh and mode-update sequence as AposSelecionarContaContabilParaContaCategoria.
        /// </summary>
        void AposSelecionarProjetoParaContaCategoria(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArg)
        {
            try
            {
                if (projetoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (tagPadraoCategoria is null)
                {
                    // The variable name says categoria, but the object is an account row added to
                    // Contas of the current category configuration.
                    tagPadraoCategoria = new ExtratoConfiguracaoCategoriaConta();

                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(tagPadraoCategoria);
                }

                // A second project pick on the same row overwrites the first.
                tagPadraoCategoria.Projeto = projetoArg.ObjetoSelecionado.PrjCode;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Handlers for dimensions 5 down to 2 on the account grid. Each is identical except for
        /// the DimensaoN property it sets.
        /// </summary>
        void AposSelecionarCCustoContaBancariaDimensao5(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;

                var tagPadraoCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (tagPadraoCategoria is null)
                {
                    tagPadraoCategoria = new ExtratoConfiguracaoCategoriaConta();

                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(tagPadraoCategoria);
                }

                // For example, picking cost center "CC10" in the Dimensao5 column sets only
                // Dimensao5 to "CC10". The other four dimensions keep their values.
                tagPadraoCategoria.Dimensao5 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same sequence as the Dimensao5 handler, targeting Dimensao4.
        /// </summary>
        void AposSelecionarCCustoContaBancariaDimensao4(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (tagPadraoCategoria is null)
                {
                    tagPadraoCategoria = new ExtratoConfiguracaoCategoriaConta();

                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(tagPadraoCategoria);
                }

                // Writes to Dimensao4. The column registered in
                // CriarListaDeSelecaoESetaLaranjaParaCategoriaConta and this property must match,
                // or the pick lands in another field.
                tagPadraoCategoria.Dimensao4 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same sequence, targeting Dimensao3.
        /// </summary>
        void AposSelecionarCCustoContaBancariaDimensao3(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (tagPadraoCategoria is null)
                {
                    tagPadraoCategoria = new ExtratoConfiguracaoCategoriaConta();

                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(tagPadraoCategoria);
                }

                tagPadraoCategoria.Dimensao3 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same sequence, targeting Dimensao2.
        /// </summary>
        void AposSelecionarCCustoContaBancariaDimensao2(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeContas.GetFocusedRow() as ExtratoConfiguracaoCategoriaConta;

                if (tagPadraoCategoria is null)
                {
                    tagPadraoCategoria = new ExtratoConfiguracaoCategoriaConta();

                    _configuracaoCategoriaDeExtratoCorrente.Contas.Add(tagPadraoCategoria);
                }

                tagPadraoCategoria.Dimensao2 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeContas.RefreshData();

                viewDeContas.RefreshEditor(true);

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Handlers for dimensions 5 down to 1 on the category grid. They follow the category
        /// pattern: no new row when nothing is focused, only RefreshData afterwards, and no mode
        /// update.
        /// </summary>
        void AposSelecionarCCustoCategoriaDimensao5(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                // Reads from viewDeCategorias, not viewDeContas, so the value goes to the focused
                // category itself rather than to one of its account rows.
                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                // The cost center's Codigo becomes the category's Dimensao5.
                tagPadraoCategoria.Dimensao5 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same as the Dimensao5 category handler, targeting Dimensao4.
        /// </summary>
        void AposSelecionarCCustoCategoriaDimensao4(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                tagPadraoCategoria.Dimensao4 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same pattern, targeting Dimensao3.
        /// </summary>
        void AposSelecionarCCustoCategoriaDimensao3(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                tagPadraoCategoria.Dimensao3 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same pattern, targeting Dimensao2.
        /// </summary>
        void AposSelecionarCCustoCategoriaDimensao2(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                tagPadraoCategoria.Dimensao2 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Same pattern, targeting Dimensao1. This is the only category-grid handler for the first
        /// dimension.
        /// </summary>
        void AposSelecionarCCustoCategoriaDimensao1(object arg1, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (centroDeCustoArg.ObjetoSelecionado is null)
                    return;


                var tagPadraoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;

                if (tagPadraoCategoria is null)
                    return;


                // Only Dimensao1 changes. For example, picking "CC01" leaves Dimensao2 through
                // Dimensao5 of that category as they were.
                tagPadraoCategoria.Dimensao1 = centroDeCustoArg.ObjetoSelecionado.Codigo;

                viewDeCategorias.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}

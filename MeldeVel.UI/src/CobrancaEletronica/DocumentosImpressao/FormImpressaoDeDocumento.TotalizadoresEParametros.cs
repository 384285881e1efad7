/*
 * Computes the selection totals for the documents grid and the entries grid of the document
 * printing form, and loads the form's saved billing parameters and default payment method. The
 * company selected in _empresaLocalSelecionada is shared state: PreencherFormaDePagamentoPadrao
 * sets it from the logged company's database and the chosen branch, and ObterParametroCobranca
 * throws if it is still null. PreencherParametros reads the saved parameters and rebuilds the
 * object-type grid from the enumeration. It then restores the installment checkbox and re-selects
 * the saved object-type rows by their position in that list.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        /// <summary>
        /// Collects the selected rows of docView and shows their count and summed balance in
        /// lblSumDocTotal. Selected rows whose bound object is not a DocumentoImpressao are
        /// skipped, so they add neither to the count nor to the total.
        /// </summary>
        private void SomarTotalizador()
        {
            var linhasSelecionadas = new List<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>();



            for (var i = 0; i < docView.SelectedRowsCount; i++)
            {
                var documento = docView.GetRow(docView.GetSelectedRows()[i]) as MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao;

                if (documento == null)
                {
                    continue;
                }

                linhasSelecionadas.Add(documento);
            }

            // The checkbox picks the figure to sum: each document's installment balance when
            // installments are shown, otherwise its document balance. Distinct uses
            // DocumentoImpressao's own equality, so one object selected twice is counted once,
            // both here and in the count below.
            var sumTotal = showInstallmentChecked.Checked
                                                        ? linhasSelecionadas.Distinct().Sum(x => x.SaldoDaParcela)
                                                        : linhasSelecionadas.Distinct().Sum(x => x.SaldoDocumento);


            AtualizarLabelDocumentosSelecionados(linhasSelecionadas.Distinct().Count(), sumTotal);
        }

        private void AtualizarLabelDocumentosSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // N2 writes two decimals with the current culture's group separator, so a total of
            // 1234.5 shows as 1234.50 with that culture's separators; a call without a total shows
            // zero.
            lblSumDocTotal.Text = $"Documentos Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        /// <summary>
        /// Same collection as SomarTotalizador, but over lanView and without Distinct. The total
        /// always sums TotalDaParcela, whatever the state of the installment checkbox.
        /// </summary>
        private void SomarTotalizadorLc()
        {
            var linhasSelecionadas = new List<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>();

            for (var i = 0; i < lanView.SelectedRowsCount; i++)
            {
                var documento = lanView.GetRow(lanView.GetSelectedRows()[i]) as MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao;

                if (documento == null)
                {
                    continue;
                }

                linhasSelecionadas.Add(documento);
            }

            var sumTotal = linhasSelecionadas.Sum(x => x.TotalDaParcela);


            AtualizarLabelDocumentosSelecionadosLc(linhasSelecionadas.Count(), sumTotal);
        }

        private void FormatarGridTipoDeObjeto()
        {
            // Shows only Codigo and Descricao and enables checkbox multi-selection, which
            // PreencherParametros relies on to mark several saved object types at once.
            ViewObjType.DefinirColunasCom<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento>()
                .IncluirCampo(c => c.Codigo, "Código", false)
                .IncluirCampo(c => c.Descricao, "Descrição", false)
                .MultiSelecaoComCheckBox<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento>();
        }

        private void PreencherParametros()
        {
            MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobranca parametroCobranca = this.ObterParametroCobranca();
            // With no saved parameter the model combo is selected by value 0.
            this.cboModel.Select((parametroCobranca?.ModeloId ?? 0).To<int>(), Obberel.UI.BoSearchKey.ccsValue);
            List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento> obj = this.ObterListaDeObjetosDeDocumento();
            this.PreencherGridDeObjetos(obj);
            // The checkbox is cleared before the early return, so a company without saved
            // parameters does not keep the previous company's setting.
            this.showInstallmentChecked.Checked = false;
            if (parametroCobranca == null)
                return;
            this.showInstallmentChecked.Checked = parametroCobranca.ExibirParcelas;
            // For each saved object code, index counts positions in obj, the same list just bound
            // to the grid, and the first match's row is selected. With codes [7, 9, 12] in obj and
            // a saved code of 9, row 1 is selected. A saved code missing from the list selects
            // nothing. This position match holds only while the grid shows rows in list order.
            foreach (MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobrancaObjeto objeto in parametroCobranca.Objetos)
            {
                int index = -1;
                foreach (MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento objetoDeDocumento in obj)
                {
                    ++index;
                    if (objetoDeDocumento.Codigo != objeto.ObjetoCodigo)
                    {
                    }
                    else
                    {
                        this.ViewObjType.SelectRows(index, index);
                        break;
                    }
                }
            }
        }

        private void PreencherGridDeObjetos(
          List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento> listaDeObjetos = null)
        {
            // Callers that pass no list get a freshly built one from the enumeration.
            if (listaDeObjetos == null)
                listaDeObjetos = this.ObterListaDeObjetosDeDocumento();
            this.grdObjType.DataSource = (object)listaDeObjetos;
            this.ViewObjType.BestFitColumns();
        }

        private List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento> ObterListaDeObjetosDeDocumento()
        {
            // Enumeration values kept out of the object-type list; every other value read from
            // _todosOsEnumeradores becomes a row.
            List<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum> enumList = new List<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>()
      {
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.DespesaBancaria,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.IofBoleto,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NaoInformado,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.Boleto,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.Pagamento,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NotaDebito,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NotaFiscalSaidaServico,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.OutraCRCliente,
        MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.Duplicata
      };
            List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento> documentoList = new List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento>();
            // Offers the enumeration's types whose documents are SAP marketing documents (invoices, down payments);
            // the others (no type, manual entries, which the entries' tab lists, SAP's bills of exchange, standalone
            // boletos and the add-on's own codes) have no documents this list reads.
            IEnumerable<MeldeVel.Dominio.Comum.Enumeradores.BaseParaEnumerador<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>> boletoEnumeradorBases = this._todosOsEnumeradores.ObterTodos<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>().Where<MeldeVel.Dominio.Comum.Enumeradores.BaseParaEnumerador<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>>((Func<MeldeVel.Dominio.Comum.Enumeradores.BaseParaEnumerador<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>, bool>)(x => !enumList.Contains(x.ID)));
            // Each row's Codigo is the enum value cast to int, which is what PreencherParametros
            // compares with ParametroCobrancaObjeto.ObjetoCodigo. Rows keep the order returned by
            // ObterTodos.
            foreach (MeldeVel.Dominio.Comum.Enumeradores.BaseParaEnumerador<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum> boletoEnumeradorBase in boletoEnumeradorBases)
                documentoList.Add(new MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento()
                {
                    Codigo = (int)boletoEnumeradorBase.ID,
                    Descricao = boletoEnumeradorBase.Description
                });
            List<MeldeVel.Dominio.Sbo.Documentos.ObjetoDeDocumento> objetoDeDocumentoList = documentoList;
            return objetoDeDocumentoList;
        }

        private MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobranca ObterParametroCobranca()
        {
            if (this._empresaLocalSelecionada == null)
                throw new Exception("Selecione a Empresa");
            // Parameters are looked up per company code and connected user name. The child objects
            // and boleto parameters are loaded only when a parameter exists, otherwise null is
            // returned.
            MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobranca parametroCobranca = this._todosOsParametrosDeCobranca.ObterPor(this._empresaLocalSelecionada.Codigo, this._usuarioConectado.UserName);
            if (parametroCobranca == null)
                return (MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobranca)null;
            parametroCobranca.Objetos = this._todosOsParametroCobrancaObjeto.ObterPor(parametroCobranca.Id);
            parametroCobranca.ParametroBoleto = this._todosOsParametroCobrancaBoleto.ObterPor(this._empresaLocalSelecionada.Codigo, this._usuarioConectado.UserName);
            return parametroCobranca;
        }

        private void PreencherFormaDePagamentoPadrao()
        {
            // The placeholder is written first, so every early return below leaves it showing
            // instead of a previous company's payment method.
            this.txtPayMethodName.Text = "Não definido";
            // First picks the first local company on the logged company's database. That is the
            // company kept when no branch is chosen or no company matches the branch.
            this._empresaLocalSelecionada = this._empresasLocals.FirstOrDefault<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal>((Func<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal, bool>)(e => e.BancoDeDados == ((MeldeVel.Dominio.CobrancaBancaria.Empresa.IEmpresa)this._empresaLocalLogada).BancoDeDados));
            if (this._empresaLocalSelecionada == null || !this._todosOsParametroCobrancaBoleto.ExisteParaEmpresa(this._empresaLocalSelecionada.Codigo))
                return;
            object obj = this.cboBplId.Selected.Value;
            int? nullable;
            // The branch combo's value is trimmed and converted. A value of " 3 " becomes 3, while
            // a null value becomes 0 and stops here.
            if (obj == null)
            {
                nullable = new int?();
            }
            else
            {
                string str = obj.ToString().Trim();
                nullable = str != null ? new int?(str.To<int>()) : new int?();
            }
            int? nullable1 = nullable;
            int codigoFilialSelecinada = nullable1.GetValueOrDefault();
            if (codigoFilialSelecinada == 0)
                return;
            // Both the database and the branch code must match. If none does,
            // _empresaLocalSelecionada stays on the database-only match.
            MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal = this._empresasLocals.FirstOrDefault<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal>((Func<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal, bool>)(e => e.BancoDeDados == ((MeldeVel.Dominio.CobrancaBancaria.Empresa.IEmpresa)this._empresaLocalLogada).BancoDeDados && e.CodigoDaFilial == codigoFilialSelecinada));
            if (empresaLocal == null)
                return;
            this._empresaLocalSelecionada = empresaLocal;
            MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca.ParametroCobrancaBoleto parametroCobrancaBoleto = this._todosOsParametroCobrancaBoleto.ObterPor(this._empresaLocalSelecionada.Codigo, this._usuarioConectado.UserName);
            // With no boleto parameter for this company and user, an empty payment-method code is
            // passed to the lookup.
            MeldeVel.Dominio.FormasDePagamento.FormaDePagamento formaDePagamento = this._todasAsFormasDepagamento.ObterPor(parametroCobrancaBoleto?.FormaDePagamento ?? string.Empty, this._empresaLocalSelecionada.BancoDeDados);
            if (formaDePagamento == null)
                return;
            this.txtPayMethodName.Text = formaDePagamento.Descricao;
        }
    }
}

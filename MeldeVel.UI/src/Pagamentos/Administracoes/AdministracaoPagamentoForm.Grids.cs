/*
 * Defines the columns of three grids on the payment administration form through the
 * DefinirColunasCom builder: the open installments grid, the payments grid, and the grid listing
 * one payment's installments. Each method first adds every column, then removes the ones the
 * parameters switch off, and only then attaches handlers, export menu and row numbers, since a
 * column can be removed only after the builder has created it. Code fields are shown as
 * descriptions through combos fed by lookups the form holds, such as _filiais, _tiposDePagamento
 * and the contract dictionary. Money columns carry two-decimal footer totals.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm
    {
        /// <summary>
        /// The open installments grid: document, supplier, dates and amounts, the editable discount, fine and
        /// interest, cost centres, payment bank and beneficiary; columns the parameters turn off are removed, and
        /// selection, click and edit go to the grid's handlers.
        /// </summary>
        private void FormatarListaDeParcelas()
        {
            // The five cost-centre lists are read once, one per dimension id, and each serves
            // twice: as the lookup for its Dimensao column and as input to
            // RemoverColunasCentroDeCustoSeNecessario, so the combo contents and the decision to
            // hide a dimension come from the same data.
            var centrosDeCusto1 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId1);
            var centrosDeCusto2 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId2);
            var centrosDeCusto3 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId3);
            var centrosDeCusto4 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId4);
            var centrosDeCusto5 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId5);

            // Columns appear in chained order. Only transfer type, currency rate, discount, fine,
            // interest, total to pay, cost centres, payment bank data and observation get true as
            // third argument. SomarNoRodape("{0:N2}") shows totals with group separators and two
            // decimals: 1200 plus 35.456 shows 1,235.46 under an English culture; the currency
            // rate alone uses four decimals. Filial shows NomeDaEmpresa through string.Format,
            // which turns a null name into an empty string. NumeroInterno and NumeroNota send
            // their arrow to AoClicarSetaDeDocumento, while supplier code and project link to
            // fixed business-object types.
            gridViewDeParcelas.DefinirColunasCom<Parcela>()
                .IncluirCampo(c => c.NumeroInterno, "Número Interno").ComoNumerico().QuantidadeNoRodape().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.NumeroManual, "Nr. Documento").ComoNumerico()
                .IncluirCampo(c => c.NumeroNota, "N° da Nota").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.CodigoFornecedor, "Código do PN").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeFornecedor, "Nome do Parceiro")
                .IncluirCampo(c => c.GrupoParceiro, "Grupo do Parceiro").ComoCombo(_gruposParceiro, c => c.Codigo, c => c.Nome)
                .IncluirCampo(c => c.DataLancamento, "Data de Lançamento").ComoData()
                .IncluirCampo(c => c.DataDocumento, "Data do Documento").ComoData()
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.NumeroDaParcela, "N° da Parcela").ComoNumerico()
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.Projeto, "Projeto").ComSetaLaranja(BoLinkedObject.lf_Project)
                .IncluirCampo(c => c.MeioDePagamento, "Meio de Pagamento").ComoCombo(_tiposDePagamento, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.TipoTransfRealizar, "Tipo de Transferência", true).ComoCombo(_todosTiposDeTransferenciaPadrao, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Moeda, "Moeda")
                .IncluirCampo(c => c.TaxaMoedaCorrente, "Taxa da Moeda", true).ComoDecimal(4)
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDoImpostoRetido, "Imposto Retido").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.SaldoParcela, "Saldo da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemDesconto, "% de Desconto", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoDesconto, "Valor do Desconto", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalAPagar, "Total a Pagar", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemMulta, "% de Multa", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorMulta, "Valor da Multa", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TipoDeJurosId, "Tipo de Juros", true).ComoCombo(_tiposDeJuros, c => c.Value, c => c.Description)
                .IncluirCampo(c => c.PorcentagemJurosMora, "% de Juros", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoJurosMora, "Valor de Juros", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorTotalJurosMora, "Total de Juros", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalDoPagamento, "Total do Pagamento").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.Dimensao1, "Centro de Custo 1", true).ComoCombo(centrosDeCusto1.ToList(), c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Dimensao2, "Centro de Custo 2", true).ComoCombo(centrosDeCusto2.ToList(), c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Dimensao3, "Centro de Custo 3", true).ComoCombo(centrosDeCusto3.ToList(), c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Dimensao4, "Centro de Custo 4", true).ComoCombo(centrosDeCusto4.ToList(), c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Dimensao5, "Centro de Custo 5", true).ComoCombo(centrosDeCusto5.ToList(), c => c.Key, c => c.Value)
                .IncluirCampo(c => c.BancoPagamento, "Banco de Pagamento", true)
                .IncluirCampo(c => c.AgenciaPagamento, "Agência de Pagamento", true)
                .IncluirCampo(c => c.ContaPagamento, "Conta de Pagamento", true)
                .IncluirCampo(c => c.NomeBeneficiarioDePagamento, "Beneficiário do Pagamento")
                .IncluirCampo(c => c.DonoTitularNome, "Titular")
                .IncluirCampo(c => c.CodigoDeBarras, "Código de Barras")
                .IncluirCampo(c => c.LinhaDigitavel, "Linha Digitável")
                .IncluirCampo(c => c.Observacao, "Observação", true)
                .ExibirRodape()
                .MultiSelecaoComCheckBox();

            // Each of these helpers acts on columns the chain above has just created, so calling
            // them before it would find nothing to remove or lock; the fine and interest lock
            // likewise needs those columns to exist.
            RemoverColunasCentroDeCustoSeNecessario(centrosDeCusto1, centrosDeCusto2, centrosDeCusto3, centrosDeCusto4, centrosDeCusto5);
            RemoverColunasBancoPagamentoSeNecessario();
            RemoverColunaBeneficiarioPagamentoSeNecessario();
            RemoverColunasTitularSeNecessario();
            BloquearEdicaoDosJurosEMultaSeNecessario();
            // With NaoUtilizarFuncionalidadeBoletosSap set, the NumeroInterno column goes away,
            // and with it the QuantidadeNoRodape footer and document arrow placed on that column;
            // NumeroNota keeps its own arrow.
            if (_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["NumeroInterno"]);

            // Selection changes, edited cells and mouse presses go to the form's
            // GridViewDeParcelas handlers; the export menu and row numbering are added last, once
            // the column set is final.
            gridViewDeParcelas.SelectionChanged += GridViewDeParcelas_SelectionChanged;
            gridViewDeParcelas.CellValueChanged += GridViewDeParcelas_CellValueChanged;
            gridViewDeParcelas.MouseDown += GridViewDeParcelas_MouseDown;
            gridViewDeParcelas.CreateMenuExport();
            gridViewDeParcelas.ImprimirNumeroDeLinhas();
        }

        /// <summary>
        /// The payments (forecasts) grid: the slip, supplier, dates, amounts, status, situation, method, contract
        /// and the payee's account; a click shows the payment's installments and history.
        /// </summary>
        private void FormatarListaDeBoletos()
        {
            // BoeKey is shown as the internal number and carries QuantidadeNoRodape; BoeNum is the
            // payment number. Parcelas_RowClick uses both, finding installments by BoeNum and
            // history by BoeKey. Status, situation, payment method, bank form, transfer type and
            // contract are stored as codes and shown through combos. The contract combo uses the
            // same dictionary and DescricaoComContaEBanco text as the transfer grid's origin
            // account. Account type, PIX key type and third-party registration type look up by
            // Value and Description, and the user column maps UsuarioCodigo to Nome.
            gridViewDeBoletos.DefinirColunasCom<Boleto>()
                .IncluirCampo(c => c.BoeKey, "Nº Interno").ComoNumerico().QuantidadeNoRodape()
                .IncluirCampo(c => c.BoeNum, "Nº Pagamento").ComoNumerico()
                .IncluirCampo(c => c.CardCode, "Código do PN").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.CardName, "Nome do Parceiro")
                .IncluirCampo(c => c.DonoTitularNome, "Titular")
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.DataLancamento, "Data de Lançamento").ComoData()
                .IncluirCampo(c => c.DueDate, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.PmntDate, "Data de Pagamento").ComoData()
                .IncluirCampo(c => c.BoeSum, "Total do Pagamento").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.BoeStatus, "Status").ComoCombo(_todoOsStatusDosBoletosString, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.SituacaoDoBoleto, "Situação").ComoCombo(_todasSituacaoBoleto, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.TipoMeioPagamento, "Meio de Pagamento").ComoCombo(_tiposDePagamento, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento Banco").ComoCombo(_todasFormaDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.TipoTransf, "Tipo de Transferência").ComoCombo(_todosTiposDeTransferencia, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.CodigoDoContrato, "Contrato de Pagamento").ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco)
                .IncluirCampo(c => c.CodigoBarras, "Código de Barras")
                .IncluirCampo(c => c.LinhaDigitavel, "Linha Digitável")
                .IncluirCampo(c => c.NumeroDaAgencia, "Agência do Favorecido")
                .IncluirCampo(c => c.NumeroDaConta, "Conta do Favorecido")
                .IncluirCampo(c => c.TipoConta, "Tipo de Conta").ComoCombo(_tipoContaBancaria, c => c.Value, c => c.Description)
                .IncluirCampo(c => c.TipoChavePixId, "Tipo de Chave PIX").ComoCombo(_tipoChavePix, c => c.Value, c => c.Description)
                .IncluirCampo(c => c.ChavePix, "Chave PIX")
                .IncluirCampo(c => c.TipoInscricaoTerceiro, "Tipo Inscrição de Terceiro").ComoCombo(_tipoInscricaoTerceiro, c => c.Value, c => c.Description)
                .IncluirCampo(c => c.InscricaoTerceiro, "CNPJ/CPF de Terceiro")
                .IncluirCampo(c => c.NomeDoTerceiro, "Nome do Terceiro")
                .IncluirCampo(c => c.Usuario, "Usuário").ComoCombo(_usuariosSbo, c => c.UsuarioCodigo, c => c.Nome)
                .IncluirCampo(c => c.Observacao, "Observação")
                .ExibirRodape()
                .MultiSelecaoComCheckBox();

            // Called only after the chain, since it removes the DonoTitularNome column the chain
            // adds.
            RemoverColunasTitularDoBoletoSeNecessario();
            // A click goes to GridViewDeBoletos_RowClick, which only validates the focused row.
            gridViewDeBoletos.RowClick += GridViewDeBoletos_RowClick;
            gridViewDeBoletos.CreateMenuExport();
            gridViewDeBoletos.ImprimirNumeroDeLinhas();
        }

        /// <summary>The installments of the payment clicked in the payments grid.</summary>
        private void FormatarListaDeParcelasDosPagamentos()
        {
            // Uses the same Parcela type as the open installments grid but a shorter, fixed column
            // set. No field gets a true third argument, and no column is removed by parameters.
            // There is no check-box multi-selection or export menu. Installment value, discount,
            // fine, interest and payment total still sum in the footer with two decimals.
            viewDeParcelasDoPagamento.DefinirColunasCom<Parcela>()
                .IncluirCampo(c => c.NumeroInterno, "Número Interno").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.NumeroManual, "Nr. Documento").ComoNumerico()
                .IncluirCampo(c => c.NumeroNota, "N° da Nota").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.CodigoFornecedor, "Código do PN").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeFornecedor, "Nome do Parceiro")
                .IncluirCampo(c => c.NumeroDaParcela, "N° da Parcela").ComoNumerico()
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDoDesconto, "Valor do Desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorMulta, "Valor da Multa").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.ValorDoJurosMora, "Valor de Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalDoPagamento, "Total do Pagamento").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.Observacao, "Observação")
                .ExibirRodape();
            // Row numbering is the only setup added after the columns.
            viewDeParcelasDoPagamento.ImprimirNumeroDeLinhas();
        }
    }
}

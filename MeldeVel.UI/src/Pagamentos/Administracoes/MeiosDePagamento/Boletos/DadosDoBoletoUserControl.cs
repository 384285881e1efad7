/*
 * Binds a boleto payment method to three editors: a bank payment-form combo, a current-account
 * combo and an automatic-settlement checkbox. Iniciar reads the method's automatic-processing
 * configuration, fills the bank combo with homologated banks that have a link to this method, and
 * hands account loading to CarregarListaDeContasBancariasParaAutomatico, which runs through
 * Thread2.DelegarParaMainThread. Desfazer restores both selections from the saved configuration.
 * EditarCampos turns editing on. ValidarPersistenciaDadosPagamento writes the chosen account's
 * daily balance into the payment input. Iniciar and Desfazer both rebuild the link dictionary.
 */
using DevExpress.XtraEditors;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Tipos.Extensoes;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;

public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
{
   private static readonly ILog Log = LogManager.GetLogger(typeof(DadosDoBoletoUserControl).Name);

   #region private member

   /// <summary>
   /// Maps a bank payment form, converted to int, to the code of its link with this payment method.
   /// Its keys decide which banks cmbBancosAtivos offers.
   /// </summary>
   private Dictionary<int, int> vinculoFormaPagtoBancoMeioPagto;

   #endregion private member

   public override void Iniciar(MeioDePagamento meioDePagamento)
   {
      base.Iniciar(meioDePagamento);

      var meioPagtoBoleto = MeioDePagamento as MeioDePagamentoBoleto;
      Throw.SeNulo(meioPagtoBoleto);

      // The account label is built as Conta + "-" + contract Tipo, the same format the combo
      // shows. When there is no configuration, both operands are null and the label becomes just
      // "-".
      var nomeDaContaParaCombo = meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.ContaCorrente.SaldoDiario.Conta + "-" + meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.ContaCorrente.Banco.Contrato.Tipo.ToString();
      var contrato = meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.ContaCorrente?.Banco.Contrato;
      // Stays 0 when no configured account or contract exists, and is passed on as the preferred
      // contract code.
      int codContratoContaCorrente = 0;
      if (contrato is not null)
         codContratoContaCorrente = contrato.Codigo;

      // Empties the account combo before the real list is loaded below.
      cmbContasBancariasAtivas.CarregarOrdenarExibindoNomeESelecionarValue<int>(new List<Entidades.Combo<int>>(), "Value", "Display", nomeDaContaParaCombo, true);

      chkBoletosAntecipadosBaixaAutomatica.Checked = meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.BoletosAntecipados ?? false;
      // ToDictionary throws if two links share the same bank payment form. The out value is the
      // default link, used to preselect the bank.
      this.vinculoFormaPagtoBancoMeioPagto = FormaDePagamentoBancoComMeioDePagamento.GetVinculoByFormaPagtoBancoPorCodigoMeioPagto(meioDePagamento.Codigo, out FormaDePagamentoBancoComMeioDePagamento.VinculoDeFormaDePagamentoBancoComMeioDePagamento? formaPagtoBancoPadraoTemp)
         .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);

      // Only homologated banks whose key appears among the linked payment forms are listed. The
      // default link's payment form is selected, or nothing if there is no default.
      cmbBancosAtivos.CarregarOrdenarSelecionarValue<Entidades.Combo<int>>(new List<Entidades.Combo<int>>()
         .MontarListaComboSelecionandoUm(Infra.Contrato.Bancos.BancoHelpper.GetEnumeradoresBancosHomologados()
            .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key)), c => c.Key, c => c.Value, out _), "Value", "Display", formaPagtoBancoPadraoTemp?.FormaDePagamentoBanco, true);

      // The earliest due date among the installments being filled in drives the account filtering,
      // along with the total to receive.
      CarregarListaDeContasBancariasParaAutomatico(MeioDePagamento as MeioDePagamentoBoleto,
         codContratoContaCorrente,
         TotalAReceber,
         ParcelasNoPreenchimento.Select(x => x.DataVencimento).MinOrDefault());
   }

   public override void Desfazer()
   {
      // true.Equals also returns false when MeioDePagamento is null, so a null method is not
      // treated as excluded.
      if (!Editando || true.Equals(MeioDePagamento?.Excluido))
         return;

      base.Desfazer();

      var meioPagtoBoleto = MeioDePagamento as MeioDePagamentoBoleto;
      Throw.SeNulo(meioPagtoBoleto);

      var nomeDaContaSalvoNoBanco = meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.ContaCorrente.SaldoDiario.Conta + "-" + meioPagtoBoleto.ConfiguracaoProcessamentoAutomatico?.ContaCorrente.Banco.Contrato.Tipo.ToString();
      Thread2.DelegarParaMainThread(() =>
      {
         // Matches the saved label against each item's Display text, in the same format that
         // Iniciar uses.
         cmbContasBancariasAtivas.SelecionarPrimeiroPor(c => nomeDaContaSalvoNoBanco.Equals(c.GetPropertyValue("Display")));
      });

      if (nomeDaContaSalvoNoBanco is null)
         return;

      FormaDePagamentoBancoComMeioDePagamento.GetVinculoByFormaPagtoBancoPorCodigoMeioPagto(MeioDePagamento.Codigo, out var formaPagtoBancoPadraoTemp);

      Thread2.DelegarParaMainThread(() =>
      {
         // Here the bank is matched through the item's "Tipo" property, not through Value.
         cmbBancosAtivos.SelecionarPrimeiroPor(x => x.GetPropertyValue("Tipo").Equals(formaPagtoBancoPadraoTemp?.FormaDePagamentoBanco));
      });

      // The dictionary is rebuilt from a fresh lookup so it reflects the restored links.
      this.vinculoFormaPagtoBancoMeioPagto = FormaDePagamentoBancoComMeioDePagamento.GetVinculoByFormaPagtoBancoPorCodigoMeioPagto(MeioDePagamento.Codigo, out _)
         .ToDictionary(c => c.FormaDePagamentoBanco.To<int>(), c => c.Codigo);
   }

   #region Métodos da interface

   public bool ValidarPersistenciaDadosPagamento(EntradaParaPagamento dadosPagamento)
   {
      var saldosDiarios = ContratosBancariosDePagamento.GetSaldoDiariosPorBancosQueAceitam(MeioDePagamento, dadosPagamento.ClienteGDS, dadosPagamento.EstaEmCredito);

      // Picks the balance whose Conta equals the combo's value read as a string. If no balance
      // matches, null is stored. The method always returns true.
      dadosPagamento.Id.ClienteSaldoDiario = saldosDiarios.FirstOrDefault(x => x?.Conta == cmbContasBancariasAtivas.GetValue<string>())!;

      return true;
   }

   public void EditarCampos()
   {
      Editando = true;
      cmbContasBancariasAtivas.Enabled = true;
      chkBoletosAntecipadosBaixaAutomatica.Enabled = true;
      cmbBancosAtivos.Enabled = true;
   }

   #endregion Métodos da interface

   /// <summary>
   /// Loads the account combo with the daily balances the current user may use, narrowed to
   /// preferred contracts when any apply.
   /// </summary>
   private void CarregarListaDeContasBancariasParaAutomatico(MeioDePagamentoBoleto meioDePagamentoBoleto,
      int codContratoContaCorrente,
      decimal valorOperacao,
      DateTime dataVencimento)
   {
      Thread2.DelegarParaMainThread(() =>
      {
         var contaSelecionada = FormataNomeDaContaCorrenteParaCombo(meioDePagamentoBoleto?.ConfiguracaoProcessamentoAutomatico?.ContaCorrente);
         List<Entidades.Combo<int>> contasParaCombo = new();
         var contasCorrentesLiberadas = FilialDeUsuario.GetCodigosFiliaisPorUsuario(Global.UsuarioAtual.Codigo);

         try
         {
            var saldosDiarios = ContratosBancariosDePagamento.GetSaldoDiariosPorBancosQueAceitam(meioDePagamentoBoleto!, 0, true);

            // Keeps only balances whose account branch is in the list of branches linked to the
            // current user.
            saldosDiarios = saldosDiarios.FindAll(c => contasCorrentesLiberadas.Contains(c!.ContaCorrente.Filial.Codigo));
            var codFiliais = saldosDiarios.Select(c => c.ContaCorrente.Filial.Codigo).ToArray();
            var codigosConvenio = saldosDiarios.Select(c => c.ContratoBancario.Convenio.Codigo).ToArray();

            // The branch and agreement arrays are built from the same filtered list, so their
            // entries correspond index by index.
            var contasConfiguradas = Boleto.FiltrarEstesBancosPorContaCorrentePreferencial(codFiliais, codigosConvenio, codContratoContaCorrente, valorOperacao, dataVencimento);

            // When no preferred accounts are found, all of the user's filtered balances stay in
            // the list.
            if (contasConfiguradas.Any())
            {
               //Se há contratos específicos para o cliente, sobrescreve essa variável com essas informações
               saldosDiarios = ContratosBancariosDePagamento.FilterByClienteInContratosDoCliente(saldosDiarios,
                  contasConfiguradas.Select(x => x!.ContaCorrente.Filial.Codigo).ToArray(),
                  contasConfiguradas.Select(x => x!.ContratoBancario.Convenio.Codigo).ToArray());
            }

            contasParaCombo = saldosDiarios.Select(FormataNomeDaContaCorrenteParaCombo)
               .OrderBy(x => x?.Descricao).ToList();
         }
         catch (Exception e)
         {
            // On any failure, only the message is logged, and contasParaCombo stays empty because
            // it is assigned last in the try block. The combo is then loaded with no accounts.
            Log.Error(e.Message);
         }

         cmbContasBancariasAtivas.CarregarOrdenarExibindoNomeESelecionarValue<int>(contasParaCombo, "Value", "Display", contaSelecionada, true);
      });
   }
}

/*
 * Adapts the bank contract form to the bank behind a selected license and previews a boleto from
 * the contract. PreencherPropriedadesDaLicenca exports the license's billing file to the temp
 * folder when the license does not come from the bank, then asks the account service for the
 * license properties. From those properties it refills the layout, document-type and
 * remittance-action lists, and sets grid columns, labels, masks and bank-specific flags. It stores
 * the bank number in _numberBankCode, which EhParaExibirSacadorAvalista reads later. It also
 * rebuilds _acoesDaRemessa, the per-occurrence cache that ObterComandosDaRemessa and
 * ObterComandosDaRemessaStatus read.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios;

public partial class FormContratoBancario : Obberel.UI.Form
{
  private void PreencherPropriedadesDaLicenca(ContratoBancarioLicenca licensa)
  {
    // Stays null for licenses that come from the bank, so the service receives no file path for
    // them.
    string caminhoDoArquivo = null;

    if (!licensa.OrigemBanco)
    {
      ArquivoCobranca arquivoCobranca = licensa.ArquivoCobranca;
      // The returned path of the exported file is what ObterPropriedadeDaLicenca receives.
      caminhoDoArquivo = _servicoDeArquivoCobranca.Exportar(arquivoCobranca, Path.GetTempPath(), true, true);
    }

    ContratoBancarioPropriedadeDaLicenca propriedadesDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(_contratoBancario, caminhoDoArquivo, licensa, false);

    // An empty or whitespace bank code ends the method early, leaving every list, label and mask
    // as it was before.
    if (string.IsNullOrWhiteSpace(propriedadesDaLicenca.BancoCodigo)) return;

    // Only bank-origin licenses take drawer/guarantor and Pix visibility straight from the
    // properties; file-origin licenses get it from the service further down, after the bank is
    // set.
    if (licensa.OrigemBanco)
    {
      ExibirEsconderSacadorAvalista(propriedadesDaLicenca.TemSacadorAvalista);
      ExibirEsconderCnpjSacadorAvalista(propriedadesDaLicenca.TemSacadorAvalista);
      ExibirEsconderAlterarBeneficiario(propriedadesDaLicenca.AlterarBeneficiario);
      ExibirEsconderChavePix(propriedadesDaLicenca);

      if (propriedadesDaLicenca.TemSacadorAvalista)
        CrieMascarasCpfCnpjSacadorAvalia();
    }

    // Each list is cleared before refilling so switching licenses does not pile up entries; here
    // the value and the display text are the same string.
    cboLayoutRemittance.ValidValues.Clear();
    foreach (var layout in propriedadesDaLicenca.LayoutsDeRemessa)
      cboLayoutRemittance.ValidValues.Add(layout, layout);

    #region LayoutRetorno

    cboLayoutReturn.ValidValues.Clear();
    foreach (var layoutRetorno in propriedadesDaLicenca.LayoutsDeRetorno)
      cboLayoutReturn.ValidValues.Add(layoutRetorno, layoutRetorno);

    #endregion

    #region LayoutsBoleto

    CarregarLayoutsDeBoletos(propriedadesDaLicenca.LayoutsDeBoleto, _contratoBancario);

    #endregion

    // Document types use the pair's key as value and its value as display text.
    cboDucumentType.ValidValues.Clear();
    foreach (var documento in propriedadesDaLicenca.Documentos)
      cboDucumentType.ValidValues.Add(documento.Key, documento.Value);

    bool ehCitibank = _servicoDeContratoBancario.EhCitibank(propriedadesDaLicenca.BancoCodigo);
    bool ehBancoIndustrial = _servicoDeContratoBancario.EhBancoIndustrial(propriedadesDaLicenca.BancoCodigo);

    // Shown only when the license has other information and the bank is Citibank or Banco
    // Industrial; for example Citibank with TemOutrasInformacoes true shows it, Citibank with it
    // false hides it.
    ViewLicense.Columns["OutrasInformacoes"].Visible = propriedadesDaLicenca.TemOutrasInformacoes && (ehCitibank || ehBancoIndustrial);
    ViewLicense.Columns["Agencia"].Visible = ehCitibank;
    // This column and the ones below follow the contract's license origin, not the selected
    // license's OrigemBanco flag; NomeDoArquivo is the only one shown for the non-bank origin.
    ViewLicense.Columns["OrigemBanco"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["CarteiraCodigo"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["CarteiraNome"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["BancoCodigo"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["NomeDoArquivo"].Visible = _contratoBancario.OrigemDaLicencaEnum != OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["LayoutRemessa"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["SacadorAvalista"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;
    ViewLicense.Columns["CnpjCpfSacador"].Visible = _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco;

    // A bank-origin license follows TemOutrasInformacoes alone; a file-origin license also hides
    // these fields when the bank is Citibank.
    bool exibirOutrasInformacoes = licensa.OrigemBanco ? propriedadesDaLicenca.TemOutrasInformacoes : propriedadesDaLicenca.TemOutrasInformacoes && !ehCitibank;
    ((Control)this.lblOutrasInformacoes3).Visible = ((Control)this.txtOutrasInformacoes3).Visible = exibirOutrasInformacoes;
    ((Control)txtOtherInfo2).Visible = exibirOutrasInformacoes;
    ((Control)txtOtherInfo1).Visible = exibirOutrasInformacoes;
    ((Control)lblOtherInfo2).Visible = exibirOutrasInformacoes;
    ((Control)lblOtherInfo1).Visible = exibirOutrasInformacoes;

    // One chained assignment gives the grid column caption and lblOtherInfo1 the same text.
    ViewLicense.Columns["OutrasInformacoes"].Caption = ((Control)lblOtherInfo1).Text = propriedadesDaLicenca.OutrasInformacao1Label;
    ViewLicense.Columns["Agencia"].Caption = propriedadesDaLicenca.AgenciaLabel;

    ((Control)lblBranch).Text = propriedadesDaLicenca.AgenciaLabel;
    ((Control)lblTransferorCode).Text = propriedadesDaLicenca.ConvenioLabel;
    ((Control)lblAccount).Text = propriedadesDaLicenca.ContaLabel;
    ((Control)lblOtherInfo2).Text = propriedadesDaLicenca.OutrasInformacao2Label;
    ((Control)lblOutrasInformacoes3).Text = propriedadesDaLicenca.OutrasInformacao3Label;
    ((Control)txtAssignor).Text = propriedadesDaLicenca.NomeDoCedente;

    if (propriedadesDaLicenca.TemOutrasInformacoes)
    {
      // Each box's X is six pixels per label character on fixed rows 148, 168 and 188; a
      // 20-character label gives 120, a 40-character label gives 240.
      if (propriedadesDaLicenca.OutrasInformacao1Label != null) ((Control)this.txtOtherInfo1).Location = new System.Drawing.Point(propriedadesDaLicenca.OutrasInformacao1Label.Length * 6, 148);
      if (propriedadesDaLicenca.OutrasInformacao2Label != null) ((Control)this.txtOtherInfo2).Location = new System.Drawing.Point(propriedadesDaLicenca.OutrasInformacao2Label.Length * 6, 168);
      if (propriedadesDaLicenca.OutrasInformacao3Label != null) ((Control)this.txtOutrasInformacoes3).Location = new System.Drawing.Point(propriedadesDaLicenca.OutrasInformacao3Label.Length * 6, 188);

      // Clamps each box to a minimum X of 178, so the 120 from a 20-character label becomes 178; a
      // box whose label is null keeps its earlier position but is still clamped.
      if (((Control)this.txtOtherInfo1).Location.X < 178) ((Control)this.txtOtherInfo1).Location = new System.Drawing.Point(178, 148);
      if (((Control)this.txtOtherInfo2).Location.X < 178) ((Control)this.txtOtherInfo2).Location = new System.Drawing.Point(178, 168);
      if (((Control)this.txtOutrasInformacoes3).Location.X < 178) ((Control)this.txtOutrasInformacoes3).Location = new System.Drawing.Point(178, 188);
    }

    ((Control)this.lblOtherInfo1).Visible = ((Control)this.txtOtherInfo1).Visible = !string.IsNullOrEmpty(propriedadesDaLicenca.OutrasInformacao1Label?.Trim());
    ((Control)this.lblOtherInfo2).Visible = ((Control)this.txtOtherInfo2).Visible = !string.IsNullOrEmpty(propriedadesDaLicenca.OutrasInformacao2Label?.Trim());
    ((Control)this.lblOutrasInformacoes3).Visible = ((Control)this.txtOutrasInformacoes3).Visible = !string.IsNullOrEmpty(propriedadesDaLicenca.OutrasInformacao3Label?.Trim());

    // Runs after the bank code is known because it passes BancoNumero to the Itaú and Daycoval
    // checks.
    AtribuirMascaraParaAContaBancaria(propriedadesDaLicenca);

    // The contract gets the license's bank code before PreencherBanco and the service calls below
    // receive it.
    _contratoBancario.BancoNumero = propriedadesDaLicenca.BancoCodigo;
    PreencherBanco(_contratoBancario);

    ((Control)chkUtilizarRateioCreditoEntreFilial).Enabled =
        _servicoDeContratoBancario.HabilitaUsoRateioDeCredito(_contratoBancario);

    // Holds BancoNumero, not BancoCodigo; EhParaExibirSacadorAvalista passes this value to the
    // service.
    _numberBankCode = propriedadesDaLicenca.BancoNumero;

    // Tornevio banks get the CPF/CNPJ masks whatever the license origin.
    if (_servicoDeContratoBancario.EhBancoTornevio(propriedadesDaLicenca.BancoCodigo))
      CrieMascarasCpfCnpjSacadorAvalia();

    var precisaPreencherSacador = _servicoDeContratoBancario.PrecisaPreencherSacadorAvalista(propriedadesDaLicenca.BancoCodigo, _contratoBancario);

    // For file-origin licenses the drawer/guarantor visibility is set here from the service, then
    // set again below once the correspondent bank can also turn it on.
    if (!licensa.OrigemBanco)
    {
      ExibirEsconderUsoDoBancoCodigoCip(precisaPreencherSacador);
      ExibirEsconderSacadorAvalista(precisaPreencherSacador);
      ExibirEsconderCnpjSacadorAvalista(_servicoDeContratoBancario.EhBancoTornevio(propriedadesDaLicenca.BancoCodigo));
    }

    // The correspondent combo is refilled for the bank before the visibility check below counts
    // its correspondents.
    PreencherComboCorrespondenteBancario(propriedadesDaLicenca.BancoCodigo);

    ((Control)chkCodigoMultaPercentual).Enabled = _servicoDeContratoBancario.EhSantander(propriedadesDaLicenca.BancoCodigo);
    _isBancoItau = _servicoDeContratoBancario.EhBancoItau(propriedadesDaLicenca.BancoCodigo);

    // File-origin licenses only: correspondent visibility and the final drawer/guarantor decision.
    if (!licensa.OrigemBanco)
    {
      ExibirEsconderCorrespondenteBancario(propriedadesDaLicenca.BancoCodigo);
      var exibir = EhParaExibirSacadorAvalista();
      ExibirEsconderSacadorAvalista(exibir);
    }

    ((Control)chkDownPaymentWithCheckIsAlwaysPaid).Enabled = _servicoDeContratoBancario.EhBancoItau(propriedadesDaLicenca.BancoCodigo);
    ((Control)chkAddBankRateToTheAmountOfCredit).Enabled = _servicoDeContratoBancario.ChecarSomaDeTaxaAoValorDoCredito(_contratoBancario, _contratoBancario.EmpresaLocal, _contratoBancario.LayoutDeRetorno);

    // Rebuilds the action cache and grid last, from the license's action list.
    PreencherAcoesDaRemessa(propriedadesDaLicenca.AcoesDeRemessa);
  }

  /// <summary>
  /// Label and editor for both the Pix key and its type share one condition: Pix modality or the
  /// license enabling the key.
  /// </summary>
  private void ExibirEsconderChavePix(ContratoBancarioPropriedadeDaLicenca licenseProperies)
  {
    ((Control)lbChavePix).Visible = ((Control)txtChavePix).Visible = licenseProperies.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.Pix || licenseProperies.HabilitaChavePix;
    ((Control)lbTipoChavePix).Visible = ((Control)cboTipoChavePix).Visible = licenseProperies.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.Pix || licenseProperies.HabilitaChavePix;
  }

  /// <summary>
  /// The license's layouts come first, then the names of the layouts already on the contract.
  /// </summary>
  private void CarregarLayoutsDeBoletos(List<string> layoutsDeBoleto, ContratoBancario contratoBancario)
  {
    var layoutsDeBoletoCopia = layoutsDeBoleto.Copy2();
    contratoBancario.LayoutsBoleto.ForEach(l => layoutsDeBoletoCopia.Add(l.NomeFormato));

    cboLayoutBillOfExchange.ValidValues.Clear();
    foreach (var layout in layoutsDeBoletoCopia)
    {
      // Any name containing "HTML" is left out of the combo.
      if (!layout.Contains("HTML"))
      {
        cboLayoutBillOfExchange.ValidValues.Add(layout, layout);
      }
    }

    // Keeps the contract's saved layout when set, otherwise selects the first entry, which assumes
    // at least one non-HTML layout remains.
    cboLayoutBillOfExchange.Select(!string.IsNullOrEmpty(contratoBancario.LayoutDoBoleto) ? contratoBancario.LayoutDoBoleto : cboLayoutBillOfExchange.ValidValues.Item(0).Value);
  }

  /// <summary>
  /// Shows the drawer/guarantor when a correspondent bank is set or the bank is Tornevio. Otherwise
  /// the service decides.
  /// </summary>
  private bool EhParaExibirSacadorAvalista()
  {
    // Nada means no correspondent bank is set on the contract.
    var temCorrespondente = _contratoBancario.BancoCorrespondenteEnum != CorrespondenteBancarioEnum.Nada;

    if (temCorrespondente || _servicoDeContratoBancario.EhBancoTornevio(_numberBankCode))
      return true;

    return _servicoDeContratoBancario.PrecisaPreencherSacadorAvalista(_numberBankCode, _contratoBancario);
  }

  private void ExibirEsconderSacadorAvalista(bool exibir)
  {
    drawerGuarantorStatic.Visible = drawerGuarantorEdit.Visible = exibir;
  }

  private void ExibirEsconderCorrespondenteBancario(string bankCode)
  {
    // The number of correspondents for the bank drives both the label and the combo; zero hides
    // both.
    var countCorrespondentes = _todosOsCorrespondenteBancario.ObterPor(bankCode).Count;
    CorrespondingBankStatic.Visible = countCorrespondentes > 0;
    cboCorrespondingBank.Visible = countCorrespondentes > 0;
  }

  /// <summary>
  /// The agency and account masks apply to both the contract fields and the remittance fields.
  /// </summary>
  private void AtribuirMascaraParaAContaBancaria(ContratoBancarioPropriedadeDaLicenca propriedadesDaLicenca)
  {
    AtribuirMascara(txtBranch, propriedadesDaLicenca.AgenciaMascara);
    AtribuirMascara(txtAccount, propriedadesDaLicenca.ContaMascara);

    // Must follow the agency and account masks above because, for Itaú with Banco ABC Brasil as
    // correspondent, it overwrites them.
    AtribuirMascaraBancoAbc(propriedadesDaLicenca.BancoNumero);

    AtribuirMascara(remittanceBranchEdit, propriedadesDaLicenca.AgenciaMascara);
    AtribuirMascara(remittanceAccountEdit, propriedadesDaLicenca.ContaMascara);
    AtribuirMascara(txtNextOurNumber, propriedadesDaLicenca.NossoNumeroMascara);
    AtribuirMascara(txtBeginOurNumber, propriedadesDaLicenca.NossoNumeroMascara);
    AtribuirMascara(txtEndOurNumber, propriedadesDaLicenca.NossoNumeroMascara);
    AtribuirMascara(txtOtherInfo1, propriedadesDaLicenca.OutrasInformacao1Mascara);
    AtribuirMascara(txtOtherInfo2, propriedadesDaLicenca.OutrasInformacao2Mascara);
    AtribuirMascara(txtOutrasInformacoes3, propriedadesDaLicenca.OutrasInformacao3Mascara);

    // The agreement mask is skipped only for Daycoval when the license origin is not the bank; the
    // field then keeps whatever mask it had.
    if (!_servicoDeContratoBancario.EhBancoDaycoval(propriedadesDaLicenca.BancoNumero) ||
        _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco)
      AtribuirMascara(txtTransferorCode, propriedadesDaLicenca.ConvenioMascara);
  }

  /// <summary>
  /// Returns without change unless the service reports Itaú for the code and the correspondent is
  /// Banco ABC Brasil; the default argument applies only when called with no code.
  /// </summary>
  private void AtribuirMascaraBancoAbc(string bancoCodigo = "341")
  {
    if (!_servicoDeContratoBancario.EhBancoItau(bancoCodigo) || _contratoBancario.BancoCorrespondenteEnum != CorrespondenteBancarioEnum.BancoAbcBrasil)
      return;

    AtribuirMascara(txtBranch, "0000-0");
    AtribuirMascara(txtAccount, "000000-0");
  }

  private void ExibirEsconderCnpjSacadorAvalista(bool exibir)
  {
    ((Control)rdbdrawerGuarantorCnpj).Visible = ((Control)rdbdrawerGuarantorCpf).Visible = exibir;
    ((Control)drawerGuarantorCnpjCpfEdit).Visible = ((Control)drawerGuarantorCnpjCpfStatic).Visible = exibir;
  }

  /// <summary>
  /// A new dictionary each call drops the previous license's actions; each code maps to the
  /// contract's saved actions with that OcorrenciaCodigo, possibly an empty list, and a repeated
  /// code makes Add throw.
  /// </summary>
  private void PreencherAcoesDaRemessa(List<KeyValuePair<string, string>> listActions)
  {
    _acoesDaRemessa = new Dictionary<string, List<ContratoBancarioAcoesDaRemessa>>();

    foreach (var item in listActions)
    {
      var listContaCorrente = _contratoBancario.AcoesDaRemessa.Where(p => p.OcorrenciaCodigo == item.Key).ToList();
      _acoesDaRemessa.Add(item.Key, listContaCorrente);
    }

    // Must come after the cache is filled because ObterComandosDaRemessa reads it.
    grdActions.DataSource = ObterComandosDaRemessa(listActions);
    ViewActions.BestFitColumns();
    // The focus handler is called directly when a row has focus, with int.MinValue as the previous
    // handle, so the status detail follows the new data.
    if (ViewActions.FocusedRowHandle >= 0)
      ViewActions_FocusedRowChanged(ViewActions,
          new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(int.MinValue, ViewActions.FocusedRowHandle));
  }

  /// <summary>
  /// A form still in add mode is left as is; otherwise it switches to update mode and relabels the
  /// button.
  /// </summary>
  private void AtualizaFormularioParaModoUpdate()
  {
    if (FormMode == BoFormMode.ModeAdd) return;

    UpdateFormMode(cmdOK, BoFormMode.ModeUpdate);
    cmdOK.Text = "Atualizar";
  }

  /// <summary>
  /// Each flag is true when any saved action for that code has it set; a code missing from the
  /// cache gives false for every flag.
  /// </summary>
  private List<ContratoBancarioComandoDaRemessa> ObterComandosDaRemessa(List<KeyValuePair<string, string>> pListActions)
  {
    var listactions = new List<ContratoBancarioComandoDaRemessa>();

    foreach (var item in pListActions)
    {
      listactions.Add(new ContratoBancarioComandoDaRemessa
      {
        Codigo = item.Key,
        Descricao = item.Value,
        AlteraVencimento = _acoesDaRemessa.ContainsKey(item.Key) &&
                           _acoesDaRemessa[item.Key].Exists(x => x.AlteraVencimento),
        AlteraCampo = _acoesDaRemessa.ContainsKey(item.Key) && _acoesDaRemessa[item.Key].Exists(x => x.AlteraCampo),
        AlteraDesconto =
                     _acoesDaRemessa.ContainsKey(item.Key) && _acoesDaRemessa[item.Key].Exists(x => x.AlteraDesconto),
        AteraAbatimento =
                      _acoesDaRemessa.ContainsKey(item.Key) && _acoesDaRemessa[item.Key].Exists(x => x.AlteraAbatimento),
        ProcessamentoAutomatico = _acoesDaRemessa.ContainsKey(item.Key) &&
                                  _acoesDaRemessa[item.Key].Exists(x => x.ProcessamentoAutomatico),
        InclusaoDeProtestoNegativacao = _acoesDaRemessa.ContainsKey(item.Key) &&
                                        _acoesDaRemessa[item.Key].Exists(x => x.InclusaoDeProtestoNegativacao)
      });
    }

    return listactions;
  }

  /// <summary>
  /// Requires the command's code to be a key in _acoesDaRemessa, since the indexer below throws
  /// otherwise.
  /// </summary>
  private List<ContratoBancarioComandoDaRemessaStatus> ObterComandosDaRemessaStatus(
      ContratoBancarioComandoDaRemessa comandoRemessa)
  {
    var listactions = new List<ContratoBancarioComandoDaRemessaStatus>();

    // Open and overdue statuses are never offered as rows.
    foreach (var item in _todosOsStatusDeBoleto.Where(x =>
            x.ID != StatusDeBoletoEnum.EmAberto && x.ID != StatusDeBoletoEnum.Vencido))
    {
      // Sel is true when any saved action for the code has this status; the remaining flags are
      // copied from the command row.
      var sel = _acoesDaRemessa[comandoRemessa.Codigo].Where(x => x.Status == item.ID.To<int>()).Count() > 0;
      listactions.Add(new ContratoBancarioComandoDaRemessaStatus
      {
        Sel = sel,
        Codigo = item.ID.To<int>(),
        Descricao = item.Description,
        AlteraVencimento = comandoRemessa.AlteraVencimento,
        AlteraCampo = comandoRemessa.AlteraCampo,
        AlteraDesconto = comandoRemessa.AlteraDesconto,
        AlteraAbatimento = comandoRemessa.AteraAbatimento,
        ProcessamentoAutomatico = comandoRemessa.ProcessamentoAutomatico,
        InclusaoDeProtestoNegativacao = comandoRemessa.InclusaoDeProtestoNegativacao
      });
    }

    return listactions;
  }

  private void AtribuirMascara(TextEdit textBox, string mask)
  {
    // EhUmRegex picks the regular-expression mask type, otherwise a simple mask; the mask is also
    // used as display format when the editor is not focused.
    var tipoMascara = mask.EhUmRegex() ? MaskType.RegEx : MaskType.Simple;
    textBox.Properties.Mask.MaskType = tipoMascara;
    textBox.Properties.Mask.EditMask = mask;
    textBox.Properties.Mask.UseMaskAsDisplayFormat = true;
  }

  private void cmdView_Click(object sender, EventArgs e)
  {
    try
    {
      // A code of zero or less means the contract has not been saved yet, so there is nothing to
      // preview.
      if (_contratoBancario.Codigo <= 0)
      {
        throw new Exception(
            "É necessário inserir o contrato antes de visualizar o boleto");
      }

      if (cboLayoutBillOfExchange.Selected == null)
        throw new Exception("Selecione um layout de boleto");

      // The wait cursor is reset in the finally block, even when validation or the preview throws.
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Runs before the preview so the boleto service receives the contract as PreencherClasse
      // leaves it.
      PreencherClasse();

      var boleto = this.Resolve<IServicoDeBoletoDeCobranca>().VisualizarLayoutBoleto(_contratoBancario);

      // The preview form receives an empty invoice report list.
      var relatorioDeFatura = new List<Dominio.CobrancaBancaria.RelatoriosModeloDeFatura.RelatorioModeloFatura>();

      var formVisualizacaoDeBoleto = new FormVisualizacaoDeBoleto(boleto, relatorioDeFatura)
      {
        WindowState = FormWindowState.Maximized
      };
      formVisualizacaoDeBoleto.ShowDialog(this);
    }
    catch (Exception ex)
    {
      // Both the validation messages above and service failures reach the user through the same
      // error dialog.
      ShowMessageError(ex, false);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }
}

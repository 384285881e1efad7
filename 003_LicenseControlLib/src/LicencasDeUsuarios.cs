/*
 * Lets the user tick which system users hold a licence and shows how many licences are left. Users
 * come from DadosDoSistemaService and are marked TemLicenca when their code is in the stored
 * licence's LinkedUsers. The list is bound to the grid, so ticking a checkbox changes those same
 * UsuarioDoSap objects. Saving checks the count against QuantidadeDaUnidade, sends the ticked
 * codes to LicenseRepository and stores the returned users back into the licence.
 */
using LicenseControl.DI;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using LicenseControlLib.ApiRequests.Services;
using LicenseControlLib.Models;
using Obberel.DI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace LicenseControlLib
{
  public partial class LicencasDeUsuarios : Obberel.UI.Form
  {
    private readonly LicenseService _licenseServer = LicenseService.Instance;
    private LicenseInfo _licenseInfo;
    private RetornoDoControleDadosDaUnidade _retornoDoControleDadosDaUnidade;
    private List<UsuarioDoSap> _usuariosComLicenca = new List<UsuarioDoSap>();
    /// <summary>
    /// Loads the users, marks those in LinkedUsers and shows QuantidadeDaUnidade minus that count;
    /// for example, 10 licences with 3 linked users shows 7, and more linked users than licences
    /// gives a negative number.
    /// </summary>
    private void AtribuirQuantidadeDeLicencasDisponivel()
    {
      this._usuariosComLicenca = new DadosDoSistemaService(this._licenseServer.ConnectionString).ObterUsuariosDoSap();
      List<UsuarioDoSap> list = this._usuariosComLicenca.Where<UsuarioDoSap>((Func<UsuarioDoSap, bool>) (usuario => this._licenseInfo.LinkedUsers.Contains(usuario.CodigoDoUsuario))).ToList<UsuarioDoSap>();
      list.ForEach((Action<UsuarioDoSap>) (usuario => usuario.TemLicenca = true));
      int num = list.Count<UsuarioDoSap>();
      this.quantidadeLicencasTxt.Text = (this._retornoDoControleDadosDaUnidade.QuantidadeDaUnidade - num).ToString();
    }

    private void FormatarGrid()
    {
      TableAdapterFieldCollection adapterFieldCollection = new TableAdapterFieldCollection()
      {
        new TableAdapterField("CodigoDoUsuario", "Usuário", 100),
        new TableAdapterField("NomeDoUsuario", "Nome", 100),
        new TableAdapterField("Departamento", "Departamento", 100),
        new TableAdapterField("TemLicenca", "Tem Licença?", DbType.Boolean)
      };
      this.usuariosDoSapComLicencasView.FormatGrid(adapterFieldCollection);
      // Only TemLicenca gets a checkbox editor here, and its EditValueChanged fires on every tick
      // so the counter updates at once.
      DevExpress.XtraGrid.Columns.GridColumn column = this.usuariosDoSapComLicencasView.Columns["TemLicenca"];
      column.OptionsColumn.AllowEdit = true;
      column.Width = 90;
      column.OptionsColumn.FixedWidth = true;
      column.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      column.ColumnEdit.EditValueChanged += new EventHandler(this.ColunaTemLicenca_EditValueChanged);
    }

    private void AtualizarLicencasDisponiveis(UsuarioDoSap usuarioDaLinha, bool novoValor)
    {
      // Recounts every ticked user in the whole list instead of adjusting by one, so the shown
      // value matches the list after any number of changes.
      int num1 = this._usuariosComLicenca.Count<UsuarioDoSap>((Func<UsuarioDoSap, bool>) (x => x.TemLicenca));
      ((Control) this.quantidadeLicencasTxt).Text = (this._retornoDoControleDadosDaUnidade.QuantidadeDaUnidade - num1).ToString();
    }

    /// <summary>
    /// A tick in the "Tem Licença?" column is posted to the row's user before the available count
    /// is recounted.
    /// </summary>
    private void ColunaTemLicenca_EditValueChanged(object sender, EventArgs e)
    {
      // Commits the checkbox value to the bound UsuarioDoSap first; without it TemLicenca still
      // holds the value from before the tick when counted.
      this.usuariosDoSapComLicencasView.PostEditor();
      // The focused row is the UsuarioDoSap object itself because the grid's DataSource is the
      // List<UsuarioDoSap>.
      UsuarioDoSap usuarioDaLinha = (UsuarioDoSap) this.usuariosDoSapComLicencasView.GetFocusedRow();
      this.AtualizarLicencasDisponiveis(usuarioDaLinha, usuarioDaLinha.TemLicenca);
    }

    private void AtribuirUsuariosComLicenca()
    {
      // Replaces the list loaded by AtribuirQuantidadeDeLicencasDisponivel with a fresh one and
      // marks it again; the grid binds to this second list and all later counts use it.
      this._usuariosComLicenca = new DadosDoSistemaService(this._licenseServer.ConnectionString).ObterUsuariosDoSap();
      this._usuariosComLicenca.Where<UsuarioDoSap>((Func<UsuarioDoSap, bool>) (usuario => this._licenseInfo.LinkedUsers.Contains(usuario.CodigoDoUsuario))).ToList<UsuarioDoSap>().ForEach((Action<UsuarioDoSap>) (usuario => usuario.TemLicenca = true));
    }

    private void PreencherGridComUsuarios() => this.usuariosDoSapComLicencasGrid.DataSource = (object) this._usuariosComLicenca;

    private void atribuirLicencasBtn_Click(object sender, EventArgs e)
    {
      try
      {
        // Runs before the request, so an over-limit selection is reported through the catch and
        // nothing is sent.
        this.ValidarQuantidadeDeLicencas();
        RetornoDosUsuariosDaLicenca usuariosDaLicenca = new LicenseRepository().GetLinkedUsersFromLicense(new RequisicaoDosUsuariosDaLicenca()
        {
          HashLicenseId = this._licenseInfo.HashLicenseId,
          Atualizar = true,
          Usuarios = this._usuariosComLicenca.Where<UsuarioDoSap>((Func<UsuarioDoSap, bool>) (usuario => usuario.TemLicenca)).Select<UsuarioDoSap, string>((Func<UsuarioDoSap, string>) (usuario => usuario.CodigoDoUsuario)).ToList<string>()
        });
        // The licence keeps the user list returned by the server, not the local selection, and
        // AddLicense then stores it under its HashLicenseId.
        this._licenseInfo.LinkedUsers = usuariosDaLicenca.NomeDeUsuarios;
        this._licenseInfo.ValidaUsuario = usuariosDaLicenca.ValidaUsuarios;
        this._licenseServer.AddLicense(this._licenseInfo, this._licenseInfo.HashLicenseId, true);
        this.ShowSucessfullMessage("Usuário atribuido com sucesso");
      }
      catch (Exception ex)
      {
        this.ShowMessageError(ex, false);
      }
    }

    private void ValidarQuantidadeDeLicencas()
    {
      // The limit is inclusive: with QuantidadeDaUnidade 5, five ticked users pass and six throw.
      if (this._usuariosComLicenca.Count<UsuarioDoSap>((Func<UsuarioDoSap, bool>) (x => x.TemLicenca)) > this._retornoDoControleDadosDaUnidade.QuantidadeDaUnidade)
        throw new Exception("Foi atribuido licenças mais do que tem disponível!");
    }

    private void fecharBtn_Click(object sender, EventArgs e)
    {
      try
      {
        this.Close();
      }
      catch (Exception ex)
      {
        this.ShowMessageError(ex, false);
      }
    }
  }
}

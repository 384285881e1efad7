/*
 * Decides, for a list of documents or installments and a company, whether the user must be asked
 * for a manual discount, for manual interest and fine with a due date, or for an export directory,
 * and shows the matching form when needed. Each ask method first checks permissions and the boleto
 * service's enabled flags. It then shows the form modelessly and polls every 100 ms, pumping
 * messages, until the form hides. The form's DialogResult then decides whether the out values come
 * from the form or keep their defaults.
 */
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Form = Obberel.UI.Form;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios;

public class ServicoFormularioDeEntrada
{
    private readonly List<DocumentoOuParcela> _documentoOuParcelas;
    private readonly EmpresaLocal _empresaLocal;
    private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
    /// <summary>
    /// Static, so every instance shares it and each constructor overwrites it with the newly
    /// resolved instance.
    /// </summary>
    private static IPermissao _permissao;

    public ServicoFormularioDeEntrada(List<DocumentoOuParcela> documentoOuParcelas, EmpresaLocal empresaLocal)
    {
        _documentoOuParcelas = documentoOuParcelas;
        _empresaLocal = empresaLocal;
        _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
        _permissao = this.Resolve<IPermissao>();
    }

    public bool ObterDescontoManualSeNecessario(out decimal desconto, Form ownerForm = null, int contratoId = 0)
    {
        desconto = new decimal();

        // Returns true with a zero discount when the user lacks permission or manual discount is
        // disabled, so callers go on without a dialog; false comes only from a dialog closed
        // without OK.
        if (!UsuarioTemPermissaoPercentualDeDesconto() ||
            !_servicoDeBoletoDeCobranca.DescontoManualHabilitado(_documentoOuParcelas, _empresaLocal, contratoId)) return true;


        var formDesconto = new FormPercentualDesconto { StartPosition = FormStartPosition.CenterScreen };
        formDesconto.Show();

        // Waits for the modeless form to hide; DialogResult is read only once the form is no
        // longer visible.
        do
        {
            Thread.Sleep(100);
            Application.DoEvents();
        } while (formDesconto.Visible);

        if (formDesconto.DialogResult != DialogResult.OK) return false;

        desconto = formDesconto.DescontoPercentual;

        return true;
    }

    private static bool UsuarioTemPermissaoPercentualDeDesconto()
    {
        try
        {
            // Any exception means no permission; the call's return value is ignored, so returning
            // normally counts as granted.
            _permissao.TemPermisssao(Seguranca.CentroImpressaoDescontoManual, TipoDePermissaoEnum.Alterar, true);
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    public bool ObterJurosEMultaManualSeNecessario(out decimal multa, out decimal juros, out DateTime dataDeVencimento,
        Form ownerForm = null, int contratoId = 0)
    {
        multa = new decimal();
        juros = new decimal();
        dataDeVencimento = new DateTime();
        var jurosHabilitado = _servicoDeBoletoDeCobranca.JurosManualHabilitado(_documentoOuParcelas, _empresaLocal,
            contratoId);
        var vencimentoManualHabilitado =
            _servicoDeBoletoDeCobranca.VencimentoManualHabilitado(_documentoOuParcelas, _empresaLocal, contratoId);

        // && binds tighter than ||, so the form opens only when both permissions hold and at least
        // one of interest or due date is enabled; for example, interest disabled and due date
        // enabled opens it with only the due date enabled.
        if (!UsuarioTemPermissaoInformarPercentualJuros() || !UsuarioTemPermissaoParaAlterarCampoDataVencimento() ||
            !jurosHabilitado && !vencimentoManualHabilitado) return true;


        var formJuros = new FormPercentualJuros(vencimentoManualHabilitado, jurosHabilitado)
            { StartPosition = FormStartPosition.CenterScreen };
        formJuros.Show();
        do
        {
            Thread.Sleep(100);
            Application.DoEvents();
        } while (formJuros.Visible);

        // Cancelling returns false with multa and juros still zero and the due date still the
        // default DateTime.
        if (formJuros.DialogResult != DialogResult.OK) return false;

        dataDeVencimento = formJuros.DataDeVemcimento;
        multa = formJuros.PercentualMulta;
        juros = formJuros.PercentualJuros;
        return true;
    }

    private bool UsuarioTemPermissaoInformarPercentualJuros()
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.CentroImpressaoJurosManual, TipoDePermissaoEnum.Alterar, true);
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    private bool UsuarioTemPermissaoParaAlterarCampoDataVencimento()
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.CentroImpressaoVencimentoManual, TipoDePermissaoEnum.Alterar, true);
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    public string ObterDiretorioExportacao()
    {
        var form = new FormDiretorioExportacao { StartPosition = FormStartPosition.CenterScreen };

        form.Show();

        do
        {
            Thread.Sleep(100);
            Application.DoEvents();
        } while (form.Visible);

        // An empty string tells the caller that no directory was chosen.
        if (form.DialogResult != DialogResult.OK) return string.Empty;

        return form.DiretorioExportacao;
    }
}

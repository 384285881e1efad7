using System.Linq;
using MeldeVel.UI;
using MeldeVel.UI.Inicializacao.Menus;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.UI
{
    /// <summary>
    /// A screen built by the add-on's kernel and shown, as CriadorDeMenus.ShowForm does it (AppMeldeVelKernel builds
    /// the form, then Show). ShowForm itself is not called: CriadorDeMenus is internal to the add-on and its
    /// constructor needs the SAP client's session (ApplicationSAP). Needs a display (Xvfb) under Mono.
    /// </summary>
    [Collection("Telas")]
    public class TelaAbertaPeloMenuTests
    {
        [Fact]
        public void LinksDoFornecedor_AbertaPeloKernel_MostraSeusControles()
        {
            var form = AppMeldeVelKernel.Instance.Get<FormLinksInvent>();
            try
            {
                form.Show();

                Assert.True(form.Visible);
                var textos = form.Controls.Cast<System.Windows.Forms.Control>().Where(c => c.Visible).Select(c => c.Text).ToList();
                Assert.Contains("OK", textos);
                Assert.Contains("Documentação:", textos);
                Assert.Contains(textos, t => t.StartsWith("https://"));
            }
            finally
            {
                form.Close();
            }
        }
    }
}

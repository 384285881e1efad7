/*
 * Saves the same Parametro twice through ServicoDeParametro.Salvar while the stored record already
 * holds an encrypted password, and captures the EmailSenha that each Atualizar receives.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Saving the payment settings (ServicoDeParametro.Salvar): the e-mail password is stored
    /// encrypted.
    /// </summary>
    public class GravacaoDosParametrosDePagamentoTests
    {
        private readonly DependenciasFalsas<ServicoDeParametro> _falsos = new DependenciasFalsas<ServicoDeParametro>();

        [Fact]
        public void Gravar_duas_vezes_os_mesmos_parametros_guarda_a_senha_cifrada_uma_so_vez()
        {
            var senhasGravadas = new List<string>();
            _falsos.M<ITodosOsParametros>().Setup(t => t.Obter())
                .Returns(() => new Parametro { Id = 1, EmailSenha = CryptoHelper.EncryptString("antiga") });
            _falsos.M<ITodosOsParametros>().Setup(t => t.Atualizar(It.IsAny<Parametro>()))
                .Callback<Parametro>(p => senhasGravadas.Add(p.EmailSenha));
            var parametro = new Parametro { Id = 1, EmailSenha = "nova" };

            _falsos.Servico.Salvar(parametro);
            _falsos.Servico.Salvar(parametro);

            Assert.Equal(2, senhasGravadas.Count);
            // Each stored value must decrypt to "nova" in one step, so neither write may keep
            // plain text or encrypt an already encrypted value a second time.
            Assert.All(senhasGravadas, s => Assert.Equal("nova", CryptoHelper.DecryptString(s)));
        }
    }
}

using System;
using System.IO;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>The collection jobs, each run as `MeldeVel.Service.exe --mult-...` runs it, on a migrated and seeded company (EmpresaDosServicos).</summary>
    [Collection("ObberelDI")]
    public class TrabalhosDeCobrancaTests
    {
        static string Pasta(string nome) => Path.Combine(Path.GetTempPath(), "meldevel-" + nome + "-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void Remessa_de_cobranca()
        {
            var conexao = EmpresaDosServicos.Nova("SBOREMESSA");
            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-geracao-remessa-cobranca", Pasta("remessa")));
        }
    }
}

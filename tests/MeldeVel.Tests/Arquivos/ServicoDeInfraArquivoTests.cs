/*
 * Checks that a file search with only the folder given, using the default filter, returns the full
 * path of each file there. The folder is deleted before the assert, so the result must already be
 * fully listed when the call returns.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Arquivos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>The file search behind the return, statement and card imports.</summary>
    public class ServicoDeInfraArquivoTests
    {
        [Fact]
        public void Filtro_padrao_com_parte_vazia_lista_os_arquivos_da_pasta()
        {
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "busca_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(pasta, "extrato.txt"), "1");

            var arquivos = new ServicoDeInfraArquivo().BuscarArquivos(pasta);
            Directory.Delete(pasta, true);

            Assert.Equal(new[] { Path.Combine(pasta, "extrato.txt") }, arquivos);
        }
    }
}

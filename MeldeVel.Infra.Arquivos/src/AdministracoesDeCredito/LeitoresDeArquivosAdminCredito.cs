/*
 * Keeps one lazily created registry of reader types and hands out new readers by layout code.
 */
using System.Runtime.CompilerServices;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class LeitoresDeArquivosAdminCredito : ManipuladorDeArquivosAdminCredito<BaseLeitorDeArquivosAdminCredito>
    {
        private static LeitoresDeArquivosAdminCredito _leitorDeArquivo;

        /// <summary>
        /// The first call builds the registry, which runs the assembly scan in the base
        /// constructor; later calls return the same instance instead of scanning again.
        /// </summary>
        public static LeitoresDeArquivosAdminCredito ObtenhaInstancia()
        {
            return _leitorDeArquivo ?? (_leitorDeArquivo = new LeitoresDeArquivosAdminCredito());
        }

        public BaseLeitorDeArquivosAdminCredito CrieLeitorDeArquivos(ILayoutDeCobranca codigoDoLayout)
        {
            return CrieManipuladorDeArquivo(codigoDoLayout);
        }
    }
}

/*
 * Gives the Banese table class, derived from TabelasDoBanco, an empty public constructor.
 */
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public partial class TabelasDoBancoBanese : TabelasDoBanco
    {
        public TabelasDoBancoBanese() {}
    }
}

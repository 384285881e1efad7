/*
 * Maps the two-valued flag to "Y"/"N" and back; anything outside that pair becomes null in one
 * direction and NaoDefinido in the other.
 */
namespace MeldeVel.Dominio.Comum
{
    /// <summary>
    /// Converts between SimNaoEnum and SAP Business One's "Y"/"N" columns.
    /// </summary>
    public static class SimNaoClasse
    {
        public static string ParaSimNaoString(SimNaoEnum valor)
        {
            switch (valor)
            {
                case SimNaoEnum.Sim: return "Y";
                case SimNaoEnum.Nao: return "N";
                default: return null;
            }
        }

        public static SimNaoEnum ParaSimNaoEnum(string valor)
        {
            // Input is trimmed and upper-cased first, so " y " reads as Sim; null gives
            // NaoDefinido.
            switch (valor?.Trim().ToUpperInvariant())
            {
                case "Y": return SimNaoEnum.Sim;
                case "N": return SimNaoEnum.Nao;
                default: return SimNaoEnum.NaoDefinido;
            }
        }
    }
}

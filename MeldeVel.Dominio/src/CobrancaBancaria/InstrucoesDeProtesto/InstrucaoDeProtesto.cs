/*
 * Plain data holder for one protest instruction: its code, description, day count and flags for
 * business-day protest, protest message and no-protest.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    public class InstrucaoDeProtesto
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public int Dias { get; set; }
        public bool ProtestarEmDiaUtil { get; set; }
        public bool MensagemDeProtesto { get; set; }
        public bool NaoProtesta { get; set; }
    }
}

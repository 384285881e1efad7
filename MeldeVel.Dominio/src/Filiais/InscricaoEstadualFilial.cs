/*
 * Pairs a branch id and a Uf with one registration number.
 */
namespace MeldeVel.Dominio.Filiais
{
    public class InscricaoEstadualFilial
    {
        public int FilialId { get; set; }
        public string Uf { get; set; }
        public string NumeroInscricao { get; set; }
    }
}

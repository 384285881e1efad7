/*
 * Plain record of a bank correspondent: an integer Id, a description and a bank number string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class CorrespondenteBancario
    {
        public int Id { get; set; }

        public string Descricao { get; set; }

        public string BancoNumero { get; set; }
    }
}

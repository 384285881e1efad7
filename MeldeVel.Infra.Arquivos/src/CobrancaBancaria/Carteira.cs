/*
 * Plain settable ICarteira implementation holding a wallet's code, name and type.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class Carteira : ICarteira    
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Tipo { get; set; }
    }
}

/*
 * Point of sale of a contract, with its number, description, rent value, rent and credit accounts
 * and descriptions, and a status kept as an int.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda
{
    public class PontosDeVendaDoContrato
    {
        public int Id { get; set; }
        public int CodigoDoContrato { get; set; }
        public string NumeroDoPv { get; set; }
        public string DescricaoDoPv { get; set; }
        public decimal ValorDoAluguel { get; set; }
        public string ContaDoAluguel { get; set; }
        public string ContaDoAluguelDescricao { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Casts between Status and StatusDoContratoEnum without any range check, so an unknown int
        /// is kept as it is.
        /// </summary>
        public StatusDoContratoEnum StatusEnum
        {
            get => (StatusDoContratoEnum) Status;
            set => Status = (int) value;
        }

        public string ContaCredito { get; set; }
        public string ContaCreditoDescricao { get; set; }
    }
}

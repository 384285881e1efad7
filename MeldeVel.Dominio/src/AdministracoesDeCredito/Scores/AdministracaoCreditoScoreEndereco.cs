/*
 * Maps rows of the IV_IB_AdministracaoCreditoScoreEndereco table. Each row is a postal address
 * split into street type, street, number, complement, district, city, state and postal code.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScoreEndereco")]
    public class AdministracaoCreditoScoreEndereco
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public int ScoreCodigo { get; set; }
        [Column] public string TipoLogradouro { get; set; }
        [Column] public string Logradouro { get; set; }
        [Column] public string Numero { get; set; }
        [Column] public string Complemento { get; set; }
        [Column] public string Bairro { get; set; }
        [Column] public string Cidade { get; set; }
        [Column] public string Uf { get; set; }
        [Column] public string Cep { get; set; }
        /// <summary>
        /// Coordinates are kept as text, so this class enforces no numeric format or range on them.
        /// </summary>
        [Column] public string Latitude { get; set; }
        [Column] public string Longitude { get; set; }
    }
}

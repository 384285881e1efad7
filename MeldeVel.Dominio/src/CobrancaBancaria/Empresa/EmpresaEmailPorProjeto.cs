/*
 * Maps one row of table IV_IB_EmpresaEmailPorProjeto through LinqToDB, holding a contact and
 * e-mail for a company database and project.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    [Table("IV_IB_EmpresaEmailPorProjeto")]
    public class EmpresaEmailPorProjeto
    {
        /// <summary>
        /// Identity key, so the database assigns the value on insert.
        /// </summary>
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public string BancoDeDadosDaEmpresa { get; set; }

        [Column]
        public string Projeto { get; set; }

        [Column]
        public string Contato { get; set; }

        [Column]
        public string Email { get; set; }
    }
}

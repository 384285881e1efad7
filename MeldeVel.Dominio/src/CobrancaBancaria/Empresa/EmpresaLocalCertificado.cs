/*
 * Maps a company certificate record to a LinqToDB table with audit columns, and carries two
 * in-memory values that are never stored: a password confirmation and the linked billing file
 * object.
 */
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    [Table("IV_IB_EmpresaLocalCertificado")]
    public class EmpresaLocalCertificado
    {
        /// <summary>
        /// Identity key, so the database assigns it on insert.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column] public int EmpresaCodigo { get; set; }
        [Column] public string Certificado { get; set; }
        [Column] public string SerieCertificado { get; set; }
        [Column] public DateTime DataDeExpiracao { get; set; }
        [Column] public string SenhaCertificado { get; set; }
        [NotColumn] public string ConfirmacaoSenhaCertificado { get; set; }
        [Column] public int ArquivoId { get; set; }
        [Column] public string NomeDoArquivo { get; set; }
        [NotColumn] public ArquivoCobranca ArquivoCobranca { get; set; }
        [Column] public DateTime DataCriacao { get; set; }
        [Column] public string UsuarioCriacao { get; set; }
        [Column] public DateTime DataAlteracao { get; set; }
        [Column] public string UsuarioAlteracao { get; set; }

        /// <summary>
        /// Compares by value and treats two nulls as a match, so a record read back from the table
        /// (where the confirmation is never filled) passes only if its password is also null.
        /// </summary>
        public bool SenhaConfirmada() => SenhaCertificado == ConfirmacaoSenhaCertificado;
    }
}

/*
 * Maps a branch row of the OBPL table through LinqToDB attributes and normalizes values as they
 * are set: a code of 0 becomes 1, and the tax id is routed to the CPF or CNPJ field by its length.
 */
using System;
using Linq2Db = LinqToDB.Mapping;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Filiais
{
    [Linq2Db.Table("OBPL")]
    public class Filial
    {
        [Linq2Db.NotColumn]
        private int _codigo;

        [Linq2Db.NotColumn]
        private string _cpf;

        [Linq2Db.NotColumn]
        private string _cnpj;

        [Linq2Db.Column("BPLId")]
        public int Codigo
        {
            get => _codigo;
            // Zero is stored as 1, so Codigo never reads 0. Any other number, negative included,
            // is kept.
            set => _codigo = value == 0 ? 1 : value;
        }

        [Obsolete]
        [Linq2Db.Column("BPLName")]
        public string NomeDaFilial { get; set; }

        [Obsolete]
        [Linq2Db.Column("AliasName")]
        public string AliasName { get; set; }

        [Linq2Db.NotColumn]
        public string NomeDaEmpresa { get; set; }

        /// <summary>
        /// Null or empty values are ignored, so a blank RevOffice cannot erase a CPF that the Cnpj
        /// setter already stored. The getter gives "" while nothing is set.
        /// </summary>
        [Linq2Db.Column("RevOffice")]
        public string Cpf { get => _cpf??""; set {
                if (!string.IsNullOrEmpty(value))
                {
                    _cpf = value;
                }
            } }

        [Linq2Db.NotColumn]
        public bool PessoaFisica => string.IsNullOrEmpty(Cnpj?.Trim());

        [Linq2Db.Column("TaxIdNum")]
        public string Cnpj {
            get => _cnpj;
            set {

                var cnpjSemPontuacao = value?.RemoveCharacter("/-.", "");

                // If RemoveCharacter leaves more than 11 characters, the original value is kept as
                // the CNPJ. A shorter or null value goes to _cpf instead and leaves _cnpj
                // unchanged.
                if (cnpjSemPontuacao?.Length > 11)
                {
                    _cnpj = value;
                }
                else
                {
                    _cpf = value;
                }
            } }

        [Linq2Db.Column("AddrType")]
        public string TipoDoEndereco { get; set; }

        [Linq2Db.Column("Street")]
        public string Endereco { get; set; }

        [Linq2Db.Column("StreetNo")]
        public string Numero { get; set; }

        [Linq2Db.Column("Building")]
        public string Complemento { get; set; }

        [Linq2Db.Column("Block")]
        public string Bairro { get; set; }

        [Linq2Db.Column("City")]
        public string Cidade { get; set; }

        [Linq2Db.Column("State")]
        public string Uf { get; set; }

        [Linq2Db.Column("ZipCode")]
        public string Cep { get; set; }

        [Linq2Db.Column("Country")]
        public string Pais { get; set; }

        [Linq2Db.Column("Disabled")]
        public string Desabilitada { get; set; }

        [Linq2Db.NotColumn]
        public bool Ativa => Desabilitada != "Y";
    }
}

/*
 * Holds company details and derives two flags from them: whether the company is an individual,
 * meaning it has no CNPJ, and whether its country is something other than "BR".
 */
using System;
using MeldeVel.Dominio.Filiais;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public class DetalheDaEmpresa
    {
        private const string PaisBr = "BR";
        private int _codigo;

        public int Codigo
        {
            get => _codigo;
            // Zero or negative codes are stored as 1, so both 0 and -3 become 1.
            set => _codigo = value <= 0 ? 1 : value;
        }

        public string NomeDaFilial { get; set; }

        public string RazaoSocial { get; set; }

        public bool MultiplasFiliaisAtivada { get; set; }

        public string CodigoDaTabelaDeFeriado { get; set; }

        public string MoedaCorrente { get; set; }

        public string Cnpj { get; set; }

        public string Cpf { get; set; }

        /// <summary>
        /// True when Cnpj is null, empty or whitespace only; Cpf is not checked.
        /// </summary>
        public bool PessoaFisica => string.IsNullOrEmpty(Cnpj?.Trim());

        public string TipoDoEndereco { get; set; }

        public string Endereco { get; set; }

        public string Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Uf { get; set; }

        public string Cep { get; set; }

        private string _pais;

        public string Pais
        {
            get => _pais;
            set => _pais = value;
        }
        /// <summary>
        /// Compares with "BR" ignoring case, so "br" counts as domestic, while a null or empty Pais
        /// counts as foreign.
        /// </summary>
        public bool BaseEstrangeira => !string.Equals(_pais, PaisBr, StringComparison.CurrentCultureIgnoreCase);
    }
}

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    /// <summary>
    /// The company's address row (ADM1) as TodosOsEnderecosDosDetalhesDaEmpresa maps it; its values
    /// complete DetalheDaEmpresa.
    /// </summary>
    internal class EnderecoDaEmpresa
    {
        public string TipoDoEndereco { get; set; }
        public string Endereco { get; set; }
        public string Complemento { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Cep { get; set; }
        public string Pais { get; set; }
    }
}

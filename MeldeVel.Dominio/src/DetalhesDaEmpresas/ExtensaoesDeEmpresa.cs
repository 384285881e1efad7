/*
 * Turns company details into a Filial, so code written for branches can handle a single company in
 * the same way.
 */
using MeldeVel.Dominio.Filiais;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public static class ExtensaoesDeEmpresa
    {
        public static Filial ConvertEmpresaEmFilial(this DetalheDaEmpresa detalhesDaEmpresa)
        {
            // Every text field except Pais has null replaced by an empty string. NomeDaFilial
            // fills NomeDaFilial, AliasName and NomeDaEmpresa alike, so every naming option later
            // yields the same text.
            return new Filial
            {
                Codigo = detalhesDaEmpresa.Codigo,
                Cnpj = detalhesDaEmpresa.Cnpj ?? "",
                Complemento = detalhesDaEmpresa.Complemento ?? "",
                Numero = detalhesDaEmpresa.Numero ?? "",
                Endereco = detalhesDaEmpresa.Endereco ?? "",
                TipoDoEndereco = detalhesDaEmpresa.TipoDoEndereco ?? "",
                Uf = detalhesDaEmpresa.Uf ?? "",
                Cidade = detalhesDaEmpresa.Cidade ?? "",
                Bairro = detalhesDaEmpresa.Bairro ?? "",
                Cep = detalhesDaEmpresa.Cep ?? "",
                NomeDaFilial = detalhesDaEmpresa.NomeDaFilial ?? "",
                Cpf = detalhesDaEmpresa.Cpf ?? "",
                AliasName = detalhesDaEmpresa.NomeDaFilial ?? "",
                NomeDaEmpresa = detalhesDaEmpresa.NomeDaFilial ?? "",
                Pais = detalhesDaEmpresa.Pais
            };
        }
    }
}

/*
 * Describes the Filiais selection list: the screen name, which field searches use by default, and
 * the seven Filial columns shown, each with header, data type and width.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
namespace MeldeVel.UI.Filiais
{
    /// <summary>
    /// Definição dos parâmetros de seleção para Filiais
    /// </summary>
    public class ListaDeSelecaoParametroFiliais : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default value is nameof(Filial.Codigo), the string "Codigo". Callers may pass
        /// another property name to search by, such as nameof(Filial.Cnpj).
        /// </summary>
        public ListaDeSelecaoParametroFiliais(string campoPadraoPesquisa = nameof(Filial.Codigo))
        {
            // Each entry binds one Filial property to a header, a column type and a width. Codigo
            // is a number, PessoaFisica a boolean and the rest are text.
            Colunas = new List<CampoColuna>
            {
                new CampoColuna().Para<Filial, object>(
                    c => c.Codigo, "Código", TipoDaColuna.Numero, 10),

                new CampoColuna().Para<Filial, object>(
                    c => c.NomeDaFilial, "Nome da Filial", TipoDaColuna.Texto, 100),
                
                new CampoColuna().Para<Filial, object>(
                    c => c.AliasName, "Alias da Filial", TipoDaColuna.Texto, 100),
                
                new CampoColuna().Para<Filial, object>(
                    c => c.Cnpj, "Cnpj", TipoDaColuna.Texto, 20),
                
                new CampoColuna().Para<Filial, object>(
                    c => c.NomeDaEmpresa, "Nome da Empresa", TipoDaColuna.Texto, 100),
                
                new CampoColuna().Para<Filial, object>(
                    c => c.Cpf, "Cpf", TipoDaColuna.Texto, 20),
                
                new CampoColuna().Para<Filial, object>(
                    c => c.PessoaFisica, "Pessoa Física", TipoDaColuna.Booleano, 10),
            };
            
            // The value is stored as given and is not checked against the column list.
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Filiais";
        public string CampoPadraoPesquisa { get; }
        public List<CampoColuna> Colunas { get; }
    }
}

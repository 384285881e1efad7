/*
 * Defines the partner types and the storage contract for partners: lookups by code, type, CNPJ,
 * user fields or financial category, an update of the financial category, and insert and remove.
 * Most members take an optional database name, and the type enum serves as the filter for
 * type-based lookups.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Dominio.Parceiros
{   
    /// <summary>
    /// NaoDefinido = 0 is the default, and ObterPorCnpj uses it to mean no type restriction.
    /// </summary>
    public  enum TipoDeParceiro
    {
        NaoDefinido = 0,
        /// <summary>
        /// Implicit numbering makes Cliente 1, Fornecedor 2 and Lead 3, so PessoaFisica is set to 4
        /// directly after them.
        /// </summary>
        Cliente,
        Fornecedor,
        Lead,
        /// <summary>
        /// Aliases add no new values: FornecedorParceiro equals 2 and CN equals 1, so a switch
        /// cannot list an alias and its target as separate cases.
        /// </summary>
        FornecedorParceiro = Fornecedor,
        CN = Cliente,
        PessoaFisica = 4,
        ClienteFornecedor = 5,
        CunstomerAndVendor = ClienteFornecedor
    }
    public interface ITodosOsParceiros
    {
        Parceiro ObterPor(string codigoDoParceiro, string bancoDeDados = null);
        Parceiro ObterPor(string codigoDoParceiro, TipoDeParceiro tipoDeEndereco, string bancoDeDados = null);
        List<Parceiro> ObterPor(TipoDeParceiro tipoDeEndereco, string bancoDeDados = null);
        Parceiro ObterPorCnpj(string cnpj, TipoDeParceiro tipoDeParceiro = TipoDeParceiro.NaoDefinido, string bancoDeDados = null);
        List<Parceiro> ObterTodosPor(List<string> listaDeCodigos, string bancoDeDados = null);
        List<Parceiro> ObterListaPorCnpj(string cnpj, string bancoDeDados = null);
        /// <summary>
        /// When usarCnpjRaizNoDda is set, the DDA lookup can match on the root of the CNPJ rather
        /// than the whole number.
        /// </summary>
        List<Parceiro> ObterListaPorCnpj(List<string> cnpjsCpfSemFormato, string bancoDeDados = null, bool usarCnpjRaizNoDda = false);
        List<Parceiro> ObterPorTipo(TipoDeParceiro tipoDeParceiro, string bancoDeDados = null);
        Parceiro ObterComCampoDeUsuario(string codigoParceiro, string[] camposDeUsuario, string bancoDeDados = null);
        Parceiro ObterParceiroParaTeste(TipoDeParceiro tipoDeParceiro = TipoDeParceiro.Cliente);
        List<Parceiro> ObterTodosSemCategoriaFinanceira();
        List<Parceiro> ObterTodosPorCategoriaFinanceira(string categoriaCodigo);
        void AtualizarCategoriaFinanceira(List<Parceiro> parceiros, string categoriaCodigo = null);
        List<Parceiro> ObterPor(params IFiltroParceiro[] filtros);
        void Incluir(Parceiro parceiros);
        void Remover(Parceiro parceiro);
    }
}

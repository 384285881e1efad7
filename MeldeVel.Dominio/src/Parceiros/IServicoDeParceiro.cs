/*
 * Holds the kinds of consolidation and declares the partner service. The service reads partners
 * with addresses, tax data or contacts, by type, filter, codes or CNPJ. It has two checks for
 * electronic payment and can add or remove a partner.
 */
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.TiposDeEndereco;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public enum TipoDeConsolidacao
    {
        /// <summary>
        /// As 0, Nenhum is the value an unset field of this type takes.
        /// </summary>
        Nenhum = 0,
        DePagamento = 1,
        DeEntrega = 2,
        ConsultaDeScore = 3
    }

    public interface IServicoDeParceiro
    {
        List<Parceiro> ObterParceirosComEnderecoEDadosFiscais(TipoDeEnderecoEnum tipoDeEnderecoEnum, List<string> listaDeCodigosDeParceiros);
        bool ValidaCnpjParaPagamentoEletronico(Parceiro parceiro);
        bool ValidaEnderecoParaPagamentoEletronico(TipoDeEnderecoEnum tipoDeEnderecoEnum, Parceiro parceiro);
        List<Parceiro> ObterPorTipo(TipoDeParceiro tipoDeParceiro, string bancoDeDados = null);
        List<Parceiro> ObterParceirosComContatos(List<string> listaDeCodigosDeParceiros);
        List<Parceiro> ObterPor(FiltroParceiro filtro);
        List<Parceiro> ObterPorCodigos(List<string> codigos);
        List<ParceiroContato> ObterContatosPor(FIltroParceiroContato filtro);
        ParceiroContato ObterContatoPor(int contatoId);
        List<Parceiro> ObterPorCnpj(List<string> cnpjs);
        void Incluir(Parceiro parceiro);
        void Remover(Parceiro parceiro);
    }
}

/*
 * Repository contract for AdministracaoAprovacaoCobranca; Adicionar returns an int, and reads go
 * by codigo, by empresaId, by empresaId with dataVigencia, or as lists.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public interface ITodasAsAdministracaoAprovacaoCobranca
    {
        int Adicionar(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca);
        void Atualizar(AdministracaoAprovacaoCobranca administracaoAprovacaoCobranca);
        void RemoverPor(int codigo);
        AdministracaoAprovacaoCobranca ObterPor(int codigo);
        /// <summary>
        /// This lookup needs its own name because ObterPor(int) already takes codigo, and C# cannot
        /// overload two methods on the same single int parameter.
        /// </summary>
        AdministracaoAprovacaoCobranca ObterPorEmpresaId(int empresaId);
        AdministracaoAprovacaoCobranca ObterPor(int empresaId, DateTime dataVigencia);        
        AdministracaoAprovacaoCobranca ObterUltima();
        List<AdministracaoAprovacaoCobranca> ObterTodas();
        List<AdministracaoAprovacaoCobranca> ObterTodasPor(List<int> empresaIds);
    }
}

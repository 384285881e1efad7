/*
 * Factory contract that exposes OrigensDeImportacaoDeCartao, a string-keyed dictionary, and a
 * MontaLista call that takes a TipoDeConciliacao.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Layouts
{
    public interface IFabricaDeOrigemDeImportacaoDeCartao
    {
        Dictionary<string, OrigemDeImportacaoDeCartao> OrigensDeImportacaoDeCartao { get; }

        void MontaLista(TipoDeConciliacao tipoDeConciliacao);
    }
}

/*
 * Disposable transaction scope that hands out class-constrained connection objects. Passing a bare
 * null to DataConnection<T> does not compile: both overloads accept it, so the call is ambiguous.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using System;

namespace MeldeVel.Dominio.Integridade
{
    public interface IControleDeTransacao : IDisposable
    {
        IControleDeTransacao Crie();
        T Company<T>(IEmpresaDoSapConectada empresaDoSap = null, IUsuarioConectado usuEmpresaDoSap = null) where T : class;
        T DataConnection<T>(IEmpresaDoSapConectada empresaDoSap = null) where T : class;
        T DataConnection<T>(string database) where T : class;
        void Complete();
        void RollBack();
    }
}

/*
 * Reads and writes cadastro log entries through a repository. Each batch written is stamped with
 * one shared version, timestamp and connected user name. Reading regroups the flat entries from
 * the repository into one record per version, user and time, newest first. The version is a
 * yyyyMMddHHmmss string, so descending string order is also chronological order. Removal passes
 * the list straight to the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Dominio.LogsCadastro
{
    public class ServicoLogCadastro : IServicoLogCadastro
    {
        private readonly ITodosOsLogCadastro _todosOsLogCadastro;
        private readonly IUsuarioConectado _usuarioConectado;

        public ServicoLogCadastro(ITodosOsLogCadastro todosOsLogCadastro, IUsuarioConectado usuarioConectado)
        {
            _todosOsLogCadastro = todosOsLogCadastro;
            _usuarioConectado = usuarioConectado;
        }

        public List<Infra.Tipos.LogsCadastro.LogCadastro> ObterPor(string ambiente, string classe, string objeto)
        {
            var log = _todosOsLogCadastro.ObterPor(ambiente, classe, objeto);

            // Entries sharing version, user and timestamp become one record whose LogItems holds
            // them. For example, three entries saved by one Incluir call come back as a single
            // record with three items.
            return log.GroupBy(x => new {x.Versao, x.Usuario, x.DataHora})
                .Select(x => new Infra.Tipos.LogsCadastro.LogCadastro()
                {
                    Versao = x.Key.Versao,
                    Usuario = x.Key.Usuario,
                    DataHora = x.Key.DataHora,
                    LogItems = x.ToList()
                })
                .OrderByDescending(x => x.Versao).ToList();
        }

        public void Incluir(List<Infra.Tipos.LogsCadastro.LogCadastro> logsCadastro)
        {
            // Read once so every entry in the batch gets an identical Versao and DataHora, which
            // is what lets ObterPor regroup them.
            var dataHora = DateTime.Now;
            var version = dataHora.ToString("yyyyMMddHHmmss");

            logsCadastro.ForEach(f =>
            {
                f.Versao = version;
                f.DataHora = dataHora;
                f.Usuario = _usuarioConectado.UserName;
            });
            _todosOsLogCadastro.Incluir(logsCadastro);
        }

        public void Remover(List<Infra.Tipos.LogsCadastro.LogCadastro> logsCadastro)
        {
            _todosOsLogCadastro.Remover(logsCadastro);
        }
    }
}

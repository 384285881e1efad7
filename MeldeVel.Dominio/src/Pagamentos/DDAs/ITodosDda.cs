/*
 * Declares DDA storage: batch include from an array, single update and removal, and reads by bank
 * code, status id, everything, or any number of filters.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
    public interface ITodosDda
    {
        void Incluir(Dda[] ddas);
        void Atualizar(Dda dda);
        void Remover(Dda dda);

        IEnumerable<Dda> ObterPor(string codigoBanco);
        IEnumerable<Dda> ObterPor(int statusId);
        IEnumerable<Dda> ObterTodos();
        IEnumerable<Dda> ObterPor(params IFiltroDda[] filtros);

        bool ExisteDdasParaOArquivoEBanco(int contratoCodigo, string nomeDoArquivo, System.DateTime dataArquivo);
        /// <summary>
        /// This overload also checks a file hash on top of contract code, file name and file date;
        /// both report whether DDAs for that file already exist.
        /// </summary>
        bool ExisteDdasParaOArquivoEBanco(int contratoCodigo, string nomeDoArquivo, System.DateTime dataArquivo, string hashArquivo);
    }
}

/*
 * Persistence contract for BoletosImportacao headers: lookups by code, file name, import date,
 * status, or a code list with a status, plus include, update and remove.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public interface ITodosOsBoletosImportacao
    {
        public List<BoletosImportacao> ObterTodos();
        public BoletosImportacao ObterPor(int codigo);
        public BoletosImportacao ObterPor(string nomeArquivo);
        List<BoletosImportacao> ObterPor(DateTime dataImportacao);
        List<BoletosImportacao> ObterPor(StatusBoletoImportacaoEnum status);
        List<BoletosImportacao> ObterPor(List<int> codigos, StatusBoletoImportacaoEnum status);
        /// <summary>
        /// Returns an int, unlike Atualizar and the removal methods, which return nothing.
        /// </summary>
        int Incluir(BoletosImportacao boletosImportacao);

        public void Atualizar(BoletosImportacao boletosImportacao);

        public void Remover(BoletosImportacao boletosImportacao);
        public void RemoverPor(int codigo);
        void RemoverPor(List<int> codigos);
    }
}

/*
 * Reads a semicolon-separated loose boleto file into BoletosAvulsoImportacao. A selector tells the
 * title line apart from data lines, and only data rows are converted. The file name is kept once
 * reading has finished.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos
{
    public class LeitorDeBoletoAvulsoImportacao : ILeitorDeBoletoAvulsoImportacao
    {
        public const int MDecimals = 2;
        /// <summary>
        /// Math.Pow(10, 2) gives 100, so each parsed value is read as a count of cents.
        /// </summary>
        private readonly decimal _divisor = Convert.ToDecimal(Math.Pow(10, MDecimals));

        public LeitorDeBoletoAvulsoImportacao()
        {
            BoletosAvulsoImportacao = new List<BoletoAvulsoImportacao>();
        }

        public string NomeDoArquivo { get; set; }

        public List<BoletoAvulsoImportacao> BoletosAvulsoImportacao { get; set; }

        public void LerArquivo(string nomeELocalDoArquivo)
        {
            // The engine asks RecordSelector for the record type of each line.
            var engine = new MultiRecordEngine(RecordSelector, typeof(BoletoAvulsoImportacaoLayout), typeof(CabecalhoArquivoBoletoAvulsoImportacao));
            var regisotros = engine.ReadFile(nomeELocalDoArquivo);

            // The list is cleared only after ReadFile returns, so if reading throws, the previous
            // list and NomeDoArquivo stay as they were.
            BoletosAvulsoImportacao.Clear();
            foreach (var recordObj in regisotros.Where(c => c.GetType() == typeof(BoletoAvulsoImportacaoLayout)))
            {
                var registro = recordObj as BoletoAvulsoImportacaoLayout;
                // Text is turned into invariant numeric form: "NULL" becomes "0", and "R$ 1234"
                // becomes "1234", which the division below turns into 12.34.
                var strValor = registro.ValorDaParcela.Replace("NULL", "0").Trim().Replace("R$", string.Empty).Replace(",", ".");
                BoletosAvulsoImportacao.Add(new BoletoAvulsoImportacao
                {
                    ContratoId = registro.ContratoId,
                    CodigoParceiro = registro.CodigoParceiro,
                    Data = registro.Data,
                    DataVencimento = registro.DataVencimento,
                    EmpresaId = registro.EmpresaId,
                    ParcelaId = registro.ParcelaId,
                    Observacoes = registro.Observacoes,
                    ValorDaParcela = Convert.ToDecimal(decimal.Parse(strValor, CultureInfo.InvariantCulture) / _divisor)
                });
            }

            // Only the file name is kept, without its directory.
            NomeDoArquivo = new FileInfo(nomeELocalDoArquivo).Name;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordLine)
        {
            // A null return makes the engine skip empty lines.
            if (recordLine.Length == 0) return null;
            // The check ignores case, so a line holding "contratoid" anywhere, even a data line,
            // counts as the title line and is dropped.
            if (SeForCabecalhoDoArquivo(recordLine)) return typeof(CabecalhoArquivoBoletoAvulsoImportacao);
            return typeof(BoletoAvulsoImportacaoLayout);
        }

        private bool SeForCabecalhoDoArquivo(string recordLine)
        {
            return recordLine.ToUpper().Contains("ContratoId".ToUpper());
        }
    }
}

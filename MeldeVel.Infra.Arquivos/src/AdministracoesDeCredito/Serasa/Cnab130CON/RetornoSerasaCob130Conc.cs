/*
 * Reads a conciliation return file into the AdministracaoCredito held by the base reader.
 * RecordSelector classifies each raw line by its first two characters, testing header and trailer
 * before detail, and throws on anything else. ConvertaListaDeRegistrosEmTransacaoAdminCredito then
 * clears the existing transactions, takes the first header and all detail records, and turns each
 * detail into a TransacaoAnaliseCredito, reporting progress every 500 records. Writing is not
 * supported.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON
{
    public class RetornoSerasaCob130Conc : BaseLeitorDeArquivosAdminCredito
    {
        public RetornoSerasaCob130Conc()
        {
            LayoutBancario = new SerasaCob130LayoutConc();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(SerasaCob130DetalheTituloConc),
                typeof(SerasaCob130HeaderConc),
                typeof(SerasaCob130TrailerConc));

        /// <summary>
        /// Example: a line starting "00" is a header, "99" a trailer and "01" a detail, while "05"
        /// matches none and stops the read with the offending line in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {            
            if (ValidaHeadersTrailers(recordString, out Type type1))
                return type1;

            if (ValidaDetalhes(recordString, out Type type2))
                return type2;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalheTitulo(recordString))
            {
                type2 = typeof(SerasaCob130DetalheTituloConc);
                return true;
            }
            type2 = null;
            return false;
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(SerasaCob130HeaderConc);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(SerasaCob130TrailerConc);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// The header and trailer tests look only at the second character, so any line whose second
        /// character is '0' or '9' is taken as header or trailer; a line shorter than two
        /// characters makes Substring throw.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(1, 1).Equals("9");
        private bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(1, 1).Equals("0");
        private bool SeForDetalheTitulo(string recordString) => recordString.StartsWith("01");

        protected override AdministracaoCredito ConvertaListaDeRegistrosEmTransacaoAdminCredito(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return AdministracaoCredito;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Cleared first so that a reused instance holds only this file's transactions.
            AdministracaoCredito.TransacoesAnaliseCredito.Clear();

            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(SerasaCob130HeaderConc)).Cast<SerasaCob130HeaderConc>().FirstOrDefault();

            var transacoes = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(SerasaCob130DetalheTituloConc))
                                                      .Cast<SerasaCob130DetalheTituloConc>().ToList();

            if (header != null)
            {
                // Keeps only the name part of the stored path, e.g. "in/ret.txt" becomes
                // "ret.txt".
                AdministracaoCredito.NomeArquivo = Path.GetFileName(AdministracaoCredito.NomeArquivo);
                AdministracaoCredito.DataFimPeriodo = header.DataFinalPeriodo.ConverteStringParaData("yyyyMMdd");
            }

            var seq = 0;
            var qtd = transacoes.Count;

            foreach (var registro in transacoes)
            {
                seq++;

                // Progress fires only at multiples of 500: with 1200 details it reports at 500 and
                // 1000, never at 1200.
                if (seq % 500 == 0)
                    progresso?.Invoke(seq, qtd, $"Realizando a leitura do arquivo, ocorrências lidas {seq} de {qtd}");

                // Title text with spaces removed, e.g. "1234/2"; it is stored whole as NossoNumero
                // and split on '/' for serial and installment, so text without '/' makes the [1]
                // index throw.
                string numeroNotaFiscalETitulo = registro.NumTituloAteDezPos.RemovaEspacos();
                DateTime dataPagamento = registro.DataPagamento.ConverteStringParaData();
                // Counted as paid only when the payment date parsed to something other than
                // DateTime.MinValue and the amount is positive.
                var pago = dataPagamento != DateTime.MinValue && registro.ValorTitulo > 0;

                // Header fields are read here without the null check used above, so detail lines
                // in a file with no header throw NullReferenceException; Parcela comes from the
                // long title field when it is filled, otherwise from the short one.
                var transacao = new TransacaoAnaliseCredito
                {
                    DataEmissao = registro.DataEmissaoTitulo,
                    DataVencimento = registro.DataVencimento,
                    DataPagamento = dataPagamento,
                    DataOcorrencia = registro.DataEmissaoTitulo,
                    DataCompromisso = registro.DataEmissaoTitulo,
                    ValorCompromisso = registro.ValorTitulo,
                    Parcela = string.IsNullOrWhiteSpace(registro.NumTituloMaisQueDezPos) ? numeroNotaFiscalETitulo.Split('/')[1].To<int>() : registro.NumTituloMaisQueDezPos.RemovaEspacos().Split('/')[1].To<int>(),
                    NossoNumero = numeroNotaFiscalETitulo,
                    SerialDaNf = numeroNotaFiscalETitulo.Split('/')[0],
                    InscricaoSacado = registro.CnpjSacado,
                    ReservadoSerasa1 = header.ReservadoSerasa,
                    ReservadoSerasa2 = registro.ReservadoSerasa,
                    ReservadoSerasa3 = header.DataFinalPeriodo,
                    Pago = pago
                };
                AdministracaoCredito.TransacoesAnaliseCredito.Add(transacao);
            }
        }

        /// <summary>
        /// This class only reads; asking it for records to write throws NotSupportedException.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() => throw new NotSupportedException();
    }
}

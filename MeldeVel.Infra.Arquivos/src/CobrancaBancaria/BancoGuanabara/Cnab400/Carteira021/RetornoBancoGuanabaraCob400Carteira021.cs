/*
 * Reads a CNAB 400 return file for this carteira. A FileHelpers MultiRecordEngine classifies each
 * line as a header, detail or trailer record by checking fixed positions in the line. The
 * resulting record array is then turned into the ContaCorrenteCobranca held by the base reader:
 * the header supplies the file date and bank, and each detail becomes one OcorrenciaCobranca whose
 * reason codes are resolved against the bank's occurrence table. Earlier occurrences are cleared
 * first, so the result reflects only the file just converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Arquivos;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira021
{
    public class RetornoBancoGuanabaraCob400Carteira021 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoGuanabaraCob400Carteira021()
        {
            LayoutBancario = new BancoGuanabaraCob400Carteira021Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine calls RecordSelector for every line, so the types listed here must cover
            // every type the selector can return.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoGuanabaraCob400HeaderRetorno), typeof(BancoGuanabaraCob400Detalhe1Retorno), typeof(BancoGuanabaraCob400TrailerRetorno));
        }

        /// <summary>
        /// Header and trailer are tested before details. A line matching none of them aborts the
        /// whole read with an exception instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
                return type;
            if (ValidaDetalhes(recordString, out type))
                return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoGuanabaraCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoGuanabaraCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForDetalhe1(recordString))
            {
                type = typeof(BancoGuanabaraCob400Detalhe1Retorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and has "612" at zero-based indices 76 to 78. The && means Substring runs
            // only when the prefix matches, but a matching line shorter than 79 characters makes
            // it throw.
            return (recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) && recordString.Substring(76, 3).Equals("612"));
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" followed by the Retorno value, and has "612" at indices 4
            // to 6.
            return (recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>())) && recordString.Substring(4, 3).Equals("612"));
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // A detail starts with "101" or "102" and has "00" at indices 21 to 22. A matching
            // line shorter than 23 characters makes Substring throw.
            return ((recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00"));
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing here keeps repeated conversions on the same instance from piling up
            // occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // The comparison is by exact runtime type, and only the first header is used. With no
            // header, the date, file name and bank keep whatever values they already had.
            var reHeader = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoGuanabaraCob400HeaderRetorno)).Cast<BancoGuanabaraCob400HeaderRetorno>().FirstOrDefault();
            var registrosDetalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoGuanabaraCob400Detalhe1Retorno)).Cast<BancoGuanabaraCob400Detalhe1Retorno>().ToList();

            if (reHeader != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = reHeader.DataGeracao.ConverteStringParaData("ddMMyy");
                // Any directory part is dropped and only the file name is kept.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = reHeader.Banco;
            }

            var tab = new TabelasDoBancoGuanabaraCob400();
            var ocorrenciaBancarias = tab.OcorrenciaBancarias();

            int totalLidos = 0;
            int totalEmArquivo = registrosDetalhes.Count;

            foreach (var detalhe1Retorno in registrosDetalhes)
            {
                totalLidos++;

                // With 1200 details, the callback fires at 500 and 1000 only, and no call is made
                // for the final 200. A null callback is simply not invoked.
                if (totalLidos % 500 == 0)
                    progresso?.Invoke(totalLidos, totalEmArquivo, string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", totalLidos, totalEmArquivo));

                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // When the occurrence code is absent from the table, te is null and every reason
                // falls back to its raw code.
                var te = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

                var listaDeMotivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var ite = te?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is skipped only when the table does not define it. If the occurrence
                    // defines "00", it is kept.
                    if (ite == null && motivo == "00")
                        continue;

                    // Codes not found in the table are still recorded, using the raw code and an
                    // empty description.
                    var objMot = new MotivoOcorrencia { Codigo = ite?.Codigo ?? motivo, Descricao = ite?.Descricao ?? "" };
                    listaDeMotivoOcorrencia.Add(objMot);
                }

                var dataCredito = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // An occurrence counts as a payment only when the credit date is not
                // DateTime.MinValue and ValorPago is above zero.
                var pagamento = (dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0);

                // NumeroControle loses its leading zeros and surrounding spaces, so "000123 "
                // becomes "123". A null SeuNumero stays null.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("ddMMyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.NumeroDaCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDoDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.JurosMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.OutroCreditos,
                    Pagamento = pagamento,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);

            }
        }

        /// <summary>
        /// The base reader's conversion hook returns the same shared ContaCorrenteCobranca instance
        /// that was filled in, not a copy.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}

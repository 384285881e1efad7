/*
 * Reads a CNAB 400 return file into the ContaCorrenteCobranca held by
 * BaseLeitorDeArquivosCobranca. The FileHelpers engine built here asks RecordSelector for the
 * record type of each line. Header and trailer tests run first, then the detail test, and any
 * other line stops the read with an exception. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * clears and refills the account's occurrence list with one OcorrenciaCobranca per type 1 detail,
 * taking file-level data from the first header.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF
{
    public class RetornoBancoItauCob400Ixmevik : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob400Ixmevik()
        {
            LayoutBancario = new BancoItauCob400LayoutIxmevik();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three return record types can be produced, and RecordSelector must return
            // one of them for every line.
            var engine = new MultiRecordEngine(RecordSelector,
                typeof(BancoItauCob400HeaderRetornoIxmevik),
                typeof(BancoItauCob400Detalhe1RetornoIxmevik),
                typeof(BancoItauCob400TrailerRetornoIxmevik));
            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer checks come first; a line matching none of the tests reaches the
            // exception below, whose message includes the whole line text.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400HeaderRetornoIxmevik);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400TrailerRetornoIxmevik);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCob400Detalhe1RetornoIxmevik);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and carry "637" in the three characters at zero-based index 76. The
            // StartsWith test runs first, so Substring is reached only for lines that already have
            // the header prefix.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO" ) && recordString.Substring(76, 3).Equals("637");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with "9" followed by the Retorno value counts as a trailer, with
            // no further check.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines starting with "101" or "102" are type 1 details; any other line starting
            // with "1" ends up at the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Cleared first so that converting again on the same reader replaces earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used, and the exact runtime-type comparison means
            // subclasses of these record types would not be picked up.
            var headerArquivo = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCob400HeaderRetornoIxmevik))
                .Cast<BancoItauCob400HeaderRetornoIxmevik>()
                .FirstOrDefault();
            var registroDetalhes1 = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCob400Detalhe1RetornoIxmevik))
                .Cast<BancoItauCob400Detalhe1RetornoIxmevik>().ToList();

            // Without a header, DataDoArquivo, NomeArquivo and Banco keep whatever values they
            // already had; with one, NomeArquivo is cut down to the last segment of its path.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataMovimento.ConverteStringParaData("ddMMyy");
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = "341";
            }

            var ocorrencias = new TabelasDoBancoItau().OcorrenciaBancarias();
            // Carteira code "109" switches the nosso número source to NossoNumeroCorrespondente
            // below.
            var ehCobrancaEscritural = ContaCorrenteCobranca.Carteira.Codigo.Equals("109");
            int contador = 0;
            int total = registroDetalhes1.Count;
            // The mask length sets how short a read number must be for its check digit to be
            // recalculated.
            var mascaraNossoNumero = ContaCorrenteCobranca.PropriedadeDaLicenca.NossoNumeroMascara;
            var lenghtNossoNumero = mascaraNossoNumero.Length;
            foreach (var detalhe1Retorno in registroDetalhes1)
            {
                contador++;
                // Progress is reported only every 500 details: with 1,200 details the callback
                // runs at 500 and 1,000 and not at the end. A null callback is skipped.
                if (contador % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {total}";
                    progresso?.Invoke(contador, total, mensagem);
                }

                var motivosOcorrencia = detalhe1Retorno.MotivoRejeicao;
                var listaMotivosOcorrencia = motivosOcorrencia.ListaDeStringsPorGroupDe(2);
                // The occurrence code is looked up in the bank table built once before the loop.
                // When it is absent, ocorrencia is null and every motive falls back to its raw
                // code.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in listaMotivosOcorrencia)
                {
                    var motivosBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table has no entry for it; a "00" listed in
                    // the table is kept with its description.
                    if (motivosBanco == null && motivo.Equals("00"))
                        continue;

                    // Motive codes missing from the table, other than "00", are still kept, with
                    // an empty description.
                    var mo = new MotivoOcorrencia()
                    {
                        Codigo = motivosBanco?.Codigo ?? motivo,
                        Descricao = motivosBanco?.Descricao ?? ""
                    };
                    motivos.Add(mo);
                }

                var dataCredito = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Marks a payment only when the credit date is not DateTime.MinValue and the paid
                // value is positive, so a zero value with a valid date is not a payment.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // Spaces and leading zeros are removed, so "00012345678" becomes "12345678".
                var nossoNumeroLeitura = detalhe1Retorno.NossoNumero?.Trim().TrimStart('0');
                
                if (ehCobrancaEscritural)
                {
                    // This branch trims only spaces, so leading zeros of the corresponding number
                    // are kept.
                    nossoNumeroLeitura = detalhe1Retorno.NossoNumeroCorrespondente?.Trim();
                }

                var numerosNossoNumeroLido = nossoNumeroLeitura.RetornaSomenteNumeros();
                var processar = new BancoItauProcessarBoleto() {ContaCorrenteCobranca = ContaCorrenteCobranca};
                // Numbers whose digits fit within the mask length get a recalculated check digit.
                // With a 10-character mask, an 8-digit read is recalculated while a 12-digit one
                // is kept as read.
                if (numerosNossoNumeroLido.Length <= lenghtNossoNumero)
                {
                    nossoNumeroLeitura = processar.RecalcularDvNossoNumero(nossoNumeroLeitura); 
                }

                // ValorCredito takes the record's ValorPago while ValorPago takes ValorDoTitulo,
                // and NossoNumeroCorrespondente receives the untrimmed NossoNumero from the line.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = nossoNumeroLeitura.NoSimbols(),
                    NossoNumeroCorrespondente = detalhe1Retorno.NossoNumero,
                    Banco = "341",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled, so
        /// the result shares state with this reader.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}

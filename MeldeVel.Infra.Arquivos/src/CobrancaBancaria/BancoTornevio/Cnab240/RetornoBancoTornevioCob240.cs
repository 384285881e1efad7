/*
 * Reads a Banco Tornevio 240-column collection return file and turns it into ocorrências on the
 * inherited ContaCorrenteCobranca. CrieEngineDeGeracaoDoArquivo supplies a FileHelpers
 * MultiRecordEngine whose RecordSelector picks a record type for each line from the bank code,
 * record type, operation or segment letter and, for Y segments, a two-character code.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed records. It clears and refills
 * ContaCorrenteCobranca.OcorrenciasCobranca by pairing each T segment with the U segment that
 * follows it in the same batch. It also decodes reason codes against TabelasDoBancoTornevio240.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240
{
    public class RetornoBancoTornevioCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoTornevioCob240()
        {
            LayoutBancario = new BancoTornevioCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The ten types registered here are the ten types RecordSelector can return.
            var motorDeArquivo = new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoTornevioCob240Header),
                typeof(BancoTornevioCob240HeaderLote),
                typeof(BancoTornevioCob240SegmentoT),
                typeof(BancoTornevioCob240SegmentoU),
                typeof(BancoTornevioCob240SegmentoY1),
                typeof(BancoTornevioCob240SegmentoY3),
                typeof(BancoTornevioCob240SegmentoY52),
                typeof(BancoTornevioCob240SegmentoY53),
                typeof(BancoTornevioCob240TrailerLote),
                typeof(BancoTornevioCob240Trailer)
            );

            return motorDeArquivo;
        }

        /// <summary>
        /// Runs once per line. A line that does not start with 756 stops the read with an
        /// exception. Header and trailer tests run before the segment tests, and a line that passes
        /// neither throws with the line's text in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("756"))
            {
                throw new Exception($"Os dados do arquivo não corresponde ao banco [756 - TORNEVIO] selecionado");
            }

            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
            {
                return type;
            }

            if (ValidaDetalhes(recordString, out var type1))
            {
                return type1;
            }

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Tests the four control records in order and reports the first match through type. The
        /// tests cannot overlap because a file header needs "0" at index 7, a batch header "1", a
        /// batch trailer "5" and a file trailer "9".
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                {
                    type = typeof(BancoTornevioCob240Header);
                    return true;
                }
            }

            if (SeForHeaderDoLote(recordString))
            {
                {
                    type = typeof(BancoTornevioCob240HeaderLote);
                    return true;
                }
            }

            if (SeForTrailerDoLote(recordString))
            {
                {
                    type = typeof(BancoTornevioCob240TrailerLote);
                    return true;
                }
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                {
                    type = typeof(BancoTornevioCob240Trailer);
                    return true;
                }
            }

            // Returning false with a null type lets RecordSelector go on to the segment tests.
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // switch (true) with when guards evaluates the guards top to bottom and takes the
            // first that holds, acting as an if-else chain. A Y segment whose code is not 01, 03,
            // 52 or 53 falls through to false.
            switch (true)
            {
                case true when SeForSegmentoT(recordString):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoT);
                        return true;
                    }

                case true when SeForSegmentoU(recordString):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoU);
                        return true;
                    }

                case true when SeForSegmentoY(recordString, "01"):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoY1);
                        return true;
                    }

                case true when SeForSegmentoY(recordString, "03"):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoY3);
                        return true;
                    }

                case true when SeForSegmentoY52(recordString):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoY52);
                        return true;
                    }


                case true when SeForSegmentoY53(recordString):
                    {
                        type1 = typeof(BancoTornevioCob240SegmentoY53);
                        return true;
                    }
            }

            type1 = null;
            return false;
        }



        #region condições de aceitaçao dos registro

        /// <summary>
        /// Indices 3 to 7 cover LoteDeServico and TipoDeRegistro, so "00000" means batch 0000 with
        /// record type 0. Substring throws ArgumentOutOfRangeException on a line too short for the
        /// span it reads, e.g. under 8 characters here.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(3, 5).Equals("00000");

        /// <summary>
        /// Index 7 is the record type and index 8 the operation type, so a line beginning
        /// "75600011T" is the header of batch 0001.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(7, 2).Equals("1T");

        private static bool SeForTrailerDoLote(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(7, 1).Equals("5");

        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// Detail lines carry record type 3 at index 7 and the segment letter at index 13.
        /// </summary>
        private static bool SeForSegmentoT(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("T");

        private static bool SeForSegmentoU(string recordString) =>
            recordString.StartsWith("756") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("U");

        /// <summary>
        /// For Y segments the characters at indices 17 and 18 choose the subtype, so the line needs
        /// at least 19 characters once the earlier checks pass.
        /// </summary>
        private static bool SeForSegmentoY(string recordString, string codigo) =>
            recordString.StartsWith("756") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("Y") &&
            recordString.Substring(17, 2).Equals(codigo);

        private static bool SeForSegmentoY52(string recordString) => SeForSegmentoY(recordString, "52");

        private static bool SeForSegmentoY53(string recordString) => SeForSegmentoY(recordString, "53");

        #endregion

        /// <summary>
        /// Clears OcorrenciasCobranca first, so a second call replaces the list rather than
        /// appending to it. Records are split by exact runtime type, so only the first file header
        /// is used, and Y segments and trailers play no part here.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var header = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoTornevioCob240Header))
                .Cast<BancoTornevioCob240Header>()
                .FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoTornevioCob240HeaderLote))
                .Cast<BancoTornevioCob240HeaderLote>();
            var segmentoTs = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoTornevioCob240SegmentoT))
                .Cast<BancoTornevioCob240SegmentoT>()
                .ToList();
            var segmentoUs = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoTornevioCob240SegmentoU))
                .Cast<BancoTornevioCob240SegmentoU>()
                .ToList();

            // Without a file header the date, bank and file name stay as they were, and
            // ContaBancaria below becomes empty because null string operands concatenate as empty.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, e.g. "dir/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoTornevio240().OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // Batches are matched on the LoteDeServico string, so each T segment is processed
                // under every batch header that carries its batch number.
                var segmentoTsLote = segmentoTs.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var numeroAtual = 0;
                var numeroTotal = segmentoTsLote.Count;
                foreach (var segmentoT in segmentoTsLote)
                {
                    numeroAtual++;

                    // Progress fires only on every 500th T segment. With 1200 segments it fires at
                    // 500 and 1000, and a batch with fewer than 500 reports nothing.
                    if (numeroAtual % 500 == 0)
                    {
                        var msg = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", numeroAtual, numeroTotal);
                        progresso?.Invoke(numeroAtual, numeroTotal, msg);
                    }

                    // The partner is the U segment in the same batch whose sequence number is one
                    // higher, e.g. T at 00007 pairs with U at 00008. To<int> compares the numbers
                    // rather than the zero-padded strings. A T segment without such a U yields no
                    // ocorrência.
                    var segmentoU = segmentoUs.FirstOrDefault(u =>
                        u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

                    if (segmentoU == null) continue;

                    // Each code from ListaDeStringsPorGroupDe(2) is looked up among the reasons of
                    // the table ocorrência whose Codigo equals CodigoMovimentoRetorno.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var motivosOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var ocorrenciaBancariaMotivo =
                            ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // An unknown "00" is dropped. Any other unknown code is kept with an empty
                        // description, and a known code takes the table's code and description.
                        if (ocorrenciaBancariaMotivo == null && motivo == "00") continue;

                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaBancariaMotivo?.Descricao ?? "",
                        };

                        motivosOcorrencia.Add(motivoOcorrencia);
                    }

                    var pagamento = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");

                    // A payment needs a credit date other than DateTime.MinValue and a positive
                    // net credit. Failing that, an ocorrência with StatusTitulo 4 still counts as
                    // paid when ValorPago is positive, e.g. net credit 0 and ValorPago 150.00.
                    var pagamentoValido = pagamento != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    if (!pagamentoValido && ocorrenciaBancaria?.StatusTitulo == 4 && segmentoU.ValorPago > 0)
                    {
                        pagamentoValido = true;
                    }

                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    // ContaBancaria joins the file header's Conta with its trimmed AgenciaDigito
                    // and strips leading zeros, e.g. "000000012345" and "7" give "123457".
                    // ValorPago falls back to the T segment's ValorDoTitulo when the U segment
                    // reports 0. NumeroControle is UsoEmpresa without leading zeros and outer
                    // spaces, or null when UsoEmpresa is null.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = ObterNossoNumeroRetorno(segmentoT),
                        Banco = segmentoT.Banco,
                        DataCredito = pagamento.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        ContaBancaria = (header?.Conta + header?.AgenciaDigito.Trim()).TrimStart('0'),
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValosAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamentoValido
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Takes the first ten characters of the trimmed NossoNumero, drops leading zeros,
        /// left-pads to eight with zeros and keeps the first eight. "0000123456" gives "00123456",
        /// and "0123456789" gives "12345678", losing its last digit. A trimmed value shorter than
        /// ten characters makes Substring throw.
        /// </summary>
        private static string ObterNossoNumeroRetorno(BancoTornevioCob240SegmentoT segmentoT)
        {
            var nossoNumeroCalculado = segmentoT.NossoNumero.Trim().Substring(0, 10);
            var nossoNumeroRetorno = nossoNumeroCalculado.TrimStart('0').PadLeft(8, '0').Substring(0, 8);
            return nossoNumeroRetorno;
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance the class holds, so a caller keeps a
        /// reference to the list that a later call clears and refills.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo);
            return ContaCorrenteCobranca;
        }
    }
}

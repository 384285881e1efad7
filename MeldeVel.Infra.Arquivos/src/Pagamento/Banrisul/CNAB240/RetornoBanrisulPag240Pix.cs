/*
 * Reads a Banrisul CNAB240 return file through FileHelpers and turns its records into a
 * ContaCorrente holding one TransacaoDePagamento per A, J, O or N2 segment. RecordSelector picks a
 * record class for each line from fixed character positions, and the engine built here parses
 * lines into those classes. ConvertaListaDeRegistrosEmContaCorrente copies the file header onto
 * the account, numbers the records in file order, then walks each batch header and lets one
 * handler per segment kind build the payments. Each handler pairs a payment with the Z segment
 * that lies after it and before the next segment of its kind in the same batch, and takes the
 * authentication text from that Z.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240
{
    public class RetornoBanrisulPag240Pix : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBanrisulPag240Pix()
        {
            // Sets the inherited LayoutBancario to the Pix layout object when the reader is
            // created, before any other method of the instance can use it.
            LayoutBancario = new BanrisulPag240PixLayout();
        }

        /// <summary>
        /// Builds the FileHelpers engine that parses each line into the class RecordSelector names;
        /// every type the selector can return has to be in this list for the engine to build that
        /// record.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BanriSulPag240PixHeaderArquivo),
                typeof(BanriSulPag240PixTraillerDoArquivo),
                typeof(BanriSulPag240PixHeaderDeLote),
                typeof(BanriSulPag240PixTraillerDoLote),
                typeof(BanriSulPag240PixSegmentoA),
                typeof(BanriSulPag240PixSegmentoB),
                typeof(BanriSulPag240PixSegmentoBChavePix),
                typeof(BanriSulPag240PixSegmentoC),
                typeof(BanriSulPag240PixSegmentoORetorno),
                typeof(BanriSulPag240PixSegmentoI),
                typeof(BanriSulPag240PixSegmentoJ),
                typeof(BanriSulPag240PixSegmentoJ52),
                typeof(BanriSulPag240PixSegmentoN2),
                typeof(BanriSulPag240PixSegmentoN3),
                typeof(BanriSulPag240PixSegmentoZ)
                );
            return engine;
        }

        /// <summary>
        /// Payments are added batch by batch in the order A, J, O and N2, so within one batch the
        /// list holds all A-based payments before any J-based one, whatever their order in the
        /// file.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            // A file without a header record gives null here, and PreencheHeader then leaves the
            // account fields as the ContaCorrente constructor set them.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            // Numbering has to run before the batch headers are read, because each loop pass hands
            // headerDeLote.Sequencia to the ListaBanriSulPag240 lookups and every Z pairing
            // compares these numbers.
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivoDeRetorno);
            var listaDeHeaderDeLote = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno).ToList();
            foreach (var headerDeLote in listaDeHeaderDeLote)
            {
                // The Z list for the batch is fetched once and handed to all four handlers, which
                // each pick their own Z by sequence number and batch code.
                var listaZ = ListaBanriSulPag240.ObterBanriSulPag240SegmentoZ(listaDeRegistrosDoArquivoDeRetorno, listaDeHeaderDeLote, headerDeLote.Sequencia);
                var listaDeRegistrosSegmentoA = ListaBanriSulPag240.BuscarBanriSulPag240SegmentoA(listaDeRegistrosDoArquivoDeRetorno, listaDeHeaderDeLote, headerDeLote.Sequencia);
                // The A handler also takes the full record array, because it looks up the B or B
                // Pix-key segment for each A in it.
                ObterRegistroSegmentoA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosSegmentoA, listaZ, contaCorrente);
                var listaDeRegistroSegmentoJ = ListaBanriSulPag240.ObterBanriSulPag240SegmentoJ(listaDeRegistrosDoArquivoDeRetorno, listaDeHeaderDeLote, headerDeLote.Sequencia);
                BanriSulPag240SDeRegistroJ(listaDeRegistroSegmentoJ, listaZ, contaCorrente);
                var listaDeRegistrosSegmentoO = ListaBanriSulPag240.ObterBanriSulPag240SegmentoO(listaDeRegistrosDoArquivoDeRetorno, listaDeHeaderDeLote, headerDeLote.Sequencia);
                BanriSulPag240SDeRegistroO(listaDeRegistrosSegmentoO, listaZ, contaCorrente);
                var listaDeRegistrosSegmentoN2 = ListaBanriSulPag240.ObterBanriSulPag240SegmentoN2Darf(listaDeRegistrosDoArquivoDeRetorno, listaDeHeaderDeLote, headerDeLote.Sequencia);
                ObterRegistroN2Darf(listaDeRegistrosSegmentoN2, listaZ, contaCorrente);
            }
            return contaCorrente;
        }

        /// <summary>
        /// Preenche as sequências dos registros que não possuem para conseguir correlacionar a ordem dos registros dentro do arquivo posteriormente.
        /// </summary>
        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // One counter runs across all numbered record kinds, so numbers of different kinds can
            // be compared: a batch header, A, B, Z, A, B, Z get 1 to 7 in that order. Kinds not
            // listed below, such as the file header, the trailers and J52, take no number. Numbers
            // are assigned on every call, replacing whatever the records held.
            var sequencia = 1;

            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                // Type patterns are tested top to bottom, and only the first matching case numbers
                // a record.
                switch (registro)
                {
                    case BanriSulPag240PixHeaderDeLote registroHeaderDeLote:
                        registroHeaderDeLote.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoA registroSegmentoA:
                        registroSegmentoA.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoO registroSegmentoO:
                        registroSegmentoO.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoZ registroSegmentoZ:
                        registroSegmentoZ.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoJ registroSegmentoJ:
                        registroSegmentoJ.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoB registroSegmentoB:
                        registroSegmentoB.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoBChavePix registroSegmentoBChavePix:
                        registroSegmentoBChavePix.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoORetorno registroSegmentoORetorno:
                        registroSegmentoORetorno.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case BanriSulPag240PixSegmentoN2 registroSegmentoN2:
                        registroSegmentoN2.Sequencia = sequencia;
                        sequencia++;
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one payment per A segment. With a plain B segment the payment takes due date, fees
        /// and document values from B; otherwise the due date repeats the credit date, those B
        /// values are not assigned, and a B Pix-key segment, if found, supplies only the
        /// inscription type.
        /// </summary>
        private void ObterRegistroSegmentoA(object[] listaDeRegistrosDoArquivoDeRetorno, List<BanriSulPag240PixSegmentoA> listaDeRegistrosA, List<BanriSulPag240PixSegmentoZ> listaDeRegistrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroA in listaDeRegistrosA)
            {
                // The B search is given this A's sequence and the list of A segments; a null
                // result sends the A to the Pix-key branch below.
                var registroB = ListaBanriSulPag240.BuscarBanriSulPag240SegmentoB(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosA, registroA.Sequencia);
                // Takes the first A in list order whose sequence is larger, which is the next A in
                // the file when the list keeps file order.
                var proximoSegmentoA = listaDeRegistrosA.FirstOrDefault(l => l.Sequencia > registroA.Sequencia);
                // With no later A the bound becomes zero, which the next line treats as no upper
                // limit.
                var sequenciaProximoSegmentoA = proximoSegmentoA?.Sequencia.To<decimal>() ?? decimal.Zero;
                // Example: with A=2, B=3, Z=4, A=5, B=6, Z=7 in one batch, the first A is bounded
                // by 2 and 5 and takes Z 4; the second has no later A and takes the first Z above
                // 5, Z 7. The Z must also have a CodigoDoLote equal to the A's LoteDeServico. No
                // match leaves the authentication text empty.
                var registroZ = listaDeRegistrosZ.FirstOrDefault(x => x.CodigoDoLote == registroA.LoteDeServico && x.Sequencia > registroA.Sequencia && (x.Sequencia < sequenciaProximoSegmentoA || sequenciaProximoSegmentoA == decimal.Zero));

                if (registroB != null)
                {
                    // SeuNumero loses surrounding spaces and then leading zeros, so " 000123 "
                    // becomes "123", an all-zero value becomes an empty string, and null stays
                    // null. The enum casts do not check the value, so a code with no matching
                    // member is still stored as that number.
                    contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                    {
                        Cedente = new Bancos.EntidadeBancaria { TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)registroB.TipoDeInscricaoDaEmpresa },
                        NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente { NumeroDaConta = registroA.NumeroDaContaCorrente, CodigoDoBanco = registroA.BancoFavorecido, NumeroDaAgencia = registroA.AgenciaDoFavorecido },
                        DataDePagamento = registroA.DataDoCredito,
                        DataDeVencimento = registroB.DataDoVencimento,
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroA.TipoDeMovimento,
                        CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroA.CodigoDeInstrucaoDoMovimento),
                        ValorDaMora = registroB.ValorDaMora,
                        ValorDaMulta = registroB.ValorDaMulta,
                        ValorDoPagamento = registroA.ValorCreditoEfetuado,
                        ValorDoAbatimento = registroB.ValorDoAbatimento,
                        ValorDoDocumento = registroB.ValorDoDocumento,
                        ValorDoDesconto = registroB.ValorDoDesconto,
                        NomeDoFavorecido = registroA.NomeDoFavorecido,
                        SeuNumero = registroA.SeuNumero?.Trim().TrimStart('0'),
                        OcorrenciasDeRetorno = registroA.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = registroZ?.AutenticacaoBancariaProtocolo ?? ""
                    });
                }
                else
                {
                    // The Pix-key segment is optional: when it is missing too, the inscription
                    // type falls back to NaoInformado and the payment is still added.
                    var registroBChavePix = ListaBanriSulPag240.BuscarBanriSulPag240SegmentoBChavePix(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosA, registroA.Sequencia);
                    contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                    {
                        Cedente = new Bancos.EntidadeBancaria { TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)(registroBChavePix?.TipoDaInscricaoDaEmpresa ?? Bancos.EnumTipoDeInscricaoGenerico.NaoInformado.To<int>()) },
                        NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente { NumeroDaConta = registroA.NumeroDaContaCorrente, CodigoDoBanco = registroA.BancoFavorecido, NumeroDaAgencia = registroA.AgenciaDoFavorecido },
                        DataDePagamento = registroA.DataDoCredito,
                        DataDeVencimento = registroA.DataDoCredito,
                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroA.TipoDeMovimento,
                        CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroA.CodigoDeInstrucaoDoMovimento),
                        ValorDoPagamento = registroA.ValorCreditoEfetuado,
                        NomeDoFavorecido = registroA.NomeDoFavorecido,
                        SeuNumero = registroA.SeuNumero?.Trim().TrimStart('0'),
                        OcorrenciasDeRetorno = registroA.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                        AutenticacaoDoPagamento = registroZ?.AutenticacaoBancariaProtocolo ?? ""
                    });
                }
            }
        }

        /// <summary>
        /// Adds one payment per J segment, pairing Z segments as the A handler does: the Z must
        /// follow this J, precede the next J in the list and carry the same batch code. SeuNumero
        /// is copied as read, without the trimming done for A, and the combined
        /// discount-plus-rebate value fills ValorDoDesconto.
        /// </summary>
        private void BanriSulPag240SDeRegistroJ(List<BanriSulPag240PixSegmentoJ> listaDeRegitrosJ, List<BanriSulPag240PixSegmentoZ> listaDeRegistrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroJ in listaDeRegitrosJ)
            {
                var proximoSegmentoJ = listaDeRegitrosJ.FirstOrDefault(l => l.Sequencia > registroJ.Sequencia);
                var sequenciaProximoSegmentoJ = proximoSegmentoJ?.Sequencia.To<decimal>() ?? decimal.Zero;
                var registroZ = listaDeRegistrosZ.FirstOrDefault(x => x.CodigoDoLote == registroJ.LoteDeServico && x.Sequencia > registroJ.Sequencia && (x.Sequencia < sequenciaProximoSegmentoJ || sequenciaProximoSegmentoJ == decimal.Zero));
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroJ.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroJ.CodigoDeInstrucaoParaInclusao),
                    Cedente = new Bancos.EntidadeBancaria { Nome = registroJ.NomeDoCedente },
                    DataDeVencimento = registroJ.DataDoVencimento,
                    ValorDoPagamento = registroJ.ValorDoPagamento,
                    DataDePagamento = registroJ.DataPagamento,
                    SeuNumero = registroJ.SeuNumero,
                    OcorrenciasDeRetorno = registroJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    ValorDoDesconto = registroJ.ValorDescontoMaisAbatimento,
                    AutenticacaoDoPagamento = registroZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// Adds one payment per O segment, with the same Z pairing as the A handler.
        /// </summary>
        private void BanriSulPag240SDeRegistroO(List<BanriSulPag240PixSegmentoORetorno> listaDeRegitrosO, List<BanriSulPag240PixSegmentoZ> listaDeRegistrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroO in listaDeRegitrosO)
            {
                var proximoSegmentoO = listaDeRegitrosO.FirstOrDefault(l => l.Sequencia > registroO.Sequencia);
                var sequenciaProximoSegmentoO = proximoSegmentoO?.Sequencia.To<decimal>() ?? decimal.Zero;
                var registroZ = listaDeRegistrosZ.FirstOrDefault(x => x.CodigoDoLote == registroO.LoteDeServico && x.Sequencia > registroO.Sequencia && (x.Sequencia < sequenciaProximoSegmentoO || sequenciaProximoSegmentoO == decimal.Zero));

                // A missing payment date, read as DateTime.MinValue, falls back to the due date,
                // so a blank payment date with a due date set gives that due date for both.
                var dataDePagamento = registroO.DataDePagamento != DateTime.MinValue ? registroO.DataDePagamento : registroO.DataVencimento;
                var transacaoDePagamentO = new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroO.TipoDeMovimento,
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroO.CodigoDeInstrucaoParaAlteracao),
                    Cedente = new Bancos.EntidadeBancaria { Nome = registroO.NomeDaConcessionaria },
                    DataDeVencimento = registroO.DataVencimento,
                    ValorDoPagamento = registroO.ValorDoPagamento.ConvertTo2Decimal(),
                    DataDePagamento = dataDePagamento,
                    SeuNumero = registroO.SeuNumero.Trim(),
                    OcorrenciasDeRetorno = registroO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = registroZ?.AutenticacaoBancariaProtocolo ?? ""
                };
                // When both dates are missing, both checks here fire and both dates become today's
                // date, so no MinValue date reaches the list from an O segment.
                if (transacaoDePagamentO.DataDeVencimento == DateTime.MinValue)
                {
                    transacaoDePagamentO.DataDeVencimento = DateTime.Today;
                }
                if (transacaoDePagamentO.DataDePagamento == DateTime.MinValue)
                {
                    transacaoDePagamentO.DataDePagamento = DateTime.Today;
                }
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamentO);
            }
        }

        /// <summary>
        /// Adds one payment per N2 segment, with the same Z pairing. The single payment date fills
        /// both the due date and the payment date, and TipoDeMovimento goes through To&lt;int&gt;
        /// before the enum cast.
        /// </summary>
        private void ObterRegistroN2Darf(List<BanriSulPag240PixSegmentoN2> listaDeRegitrosN2, List<BanriSulPag240PixSegmentoZ> listaDeRegistrosZ, ContaCorrente contaCorrente)
        {
            foreach (var segmentoN2 in listaDeRegitrosN2)
            {
                var proximoSegmentoN2 = listaDeRegitrosN2.FirstOrDefault(l => l.Sequencia > segmentoN2.Sequencia);
                var sequenciaProximoSegmentoN2 = proximoSegmentoN2?.Sequencia.To<decimal>() ?? decimal.Zero;
                var registroZ = listaDeRegistrosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoN2.LoteDeServico && x.Sequencia > segmentoN2.Sequencia && (x.Sequencia < sequenciaProximoSegmentoN2 || sequenciaProximoSegmentoN2 == decimal.Zero));
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN2.TipoDeMovimento.To<int>(),
                    CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(segmentoN2.CodigoDaInstrucaoDeMovimento),
                    Cedente = new Bancos.EntidadeBancaria { Nome = segmentoN2.NomeDoContribuinte },
                    DataDeVencimento = segmentoN2.DataDoPagamento,
                    ValorDoPagamento = segmentoN2.ValorDoPagamento,
                    DataDePagamento = segmentoN2.DataDoPagamento,
                    SeuNumero = segmentoN2.NumeroDoDocumentoAtribuidoPelaEmpresa?.Trim().TrimStart('0'),
                    OcorrenciasDeRetorno = segmentoN2.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = registroZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// Matches on the exact runtime type, so a class derived from the batch header would not be
        /// returned.
        /// </summary>
        private static IEnumerable<BanriSulPag240PixHeaderDeLote> ObterRegistroDeLoteDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BanriSulPag240PixHeaderDeLote)).Cast<BanriSulPag240PixHeaderDeLote>().ToList();

        /// <summary>
        /// Copies bank, company, agreement and account data from the file header onto the account;
        /// with no header it returns and changes nothing.
        /// </summary>
        private static void PreencheHeader(BanriSulPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = ((Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDaEmpresa);
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaoDaEmpresa;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenioNoBanco;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.NumeroDaContaCorrente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.AgênciaMantenedoraDaConta;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }

        /// <summary>
        /// Returns the first record whose exact type is the file header, or null when the array has
        /// none; any later header is ignored.
        /// </summary>
        private static BanriSulPag240PixHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) => (BanriSulPag240PixHeaderArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof(BanriSulPag240PixHeaderArquivo));

        /// <summary>
        /// The order of the checks matters. A segment J is tried before J52, and it needs column 15
        /// to be filled and no "52" in columns 18 and 19. So a J52 line is recognised whatever column 15 holds. Any line that
        /// matches nothing stops the reading with an exception that shows the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The batch-header test reads characters 8 and 9 before checking the bank code, so a
            // line shorter than nine characters that is not the file header throws
            // ArgumentOutOfRangeException here instead of the layout exception at the end.
            if (SeForHeaderDoArquivo(recordString)) return typeof(BanriSulPag240PixHeaderArquivo);
            else if (SeForHeaderDoLote(recordString)) return typeof(BanriSulPag240PixHeaderDeLote);
            else if (SeforSegmentoA(recordString)) return typeof(BanriSulPag240PixSegmentoA);
            else if (SeForSegmentoB(recordString)) return typeof(BanriSulPag240PixSegmentoB);
            else if (SeForSegmentoBChavePix(recordString)) return typeof(BanriSulPag240PixSegmentoBChavePix);
            else if (SeForSegmentoJ(recordString)) return typeof(BanriSulPag240PixSegmentoJ);
            else if (SeForSegmentoJ52(recordString)) return typeof(BanriSulPag240PixSegmentoJ52);
            else if (SeForSegmentoO(recordString)) return typeof(BanriSulPag240PixSegmentoORetorno);
            else if (SeForSegmentoN(recordString)) return typeof(BanriSulPag240PixSegmentoN2);
            else if (SeForSegmentoZ(recordString)) return typeof(BanriSulPag240PixSegmentoZ);
            else if (SeForBancoLote(recordString)) return typeof(BanriSulPag240PixTraillerDoLote);
            else if (SeForTrailerDoArquivo(recordString)) return typeof(BanriSulPag240PixTraillerDoArquivo);
            else throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Index 13 is the 14th character; this test and the other segment tests share the check on
        /// the 041 prefix and a 3 as the eighth character.
        /// </summary>
        private bool SeForSegmentoO(string recordString) => SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";

        /// <summary>
        /// Any N segment is returned as the N2 class, whatever follows the letter.
        /// </summary>
        private bool SeForSegmentoN(string recordString) => SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "N";

        private bool SeForSegmentoZ(string recordString) => SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Needs the first eight characters to be exactly 04100000, and is tested first so
            // these lines never reach the batch or segment tests.
            return recordString.StartsWith("04100000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Characters 8 and 9 must be 1C and the line must start with 041.
            return recordString.Substring(7, 2) == "1C" && SeForBancoBanrisul(recordString);
        }

        private static bool SeForBancoBanrisul(string recordString)
        {
            // Shared prefix test used by the batch header, batch trailer and segment tests.
            return recordString.Substring(0, 3) == "041";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Compares only the first seven characters, so the eighth is not checked; it is
            // reached only after every other test has failed.
            return recordString.StartsWith("0419999");
        }

        private static bool SeforSegmentoA(string recordString)
        {
            return SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            // A B line whose characters 15 to 17 are blank is a plain B; any non-blank character
            // there makes it the Pix-key variant below, so every B line matches exactly one of the
            // two.
            return SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "B" && string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());
        }
        private static bool SeForSegmentoBChavePix(string recordString)
        {
            return SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "B" && !string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            return SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(14, 1).Trim() != string.Empty && recordString.Substring(17, 2) != "52";
        }

        private static bool SeForSegmentoJ52(string recordString)
        {
            return SeForBancoBanrisulTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private static bool SeForBancoLote(string recordString)
        {
            // An eighth character of 5 with the 041 prefix; segment lines need 3 there, so the two
            // tests never overlap.
            return SeForBancoBanrisul(recordString) && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForBancoBanrisulTipoRegistro(string recordString)
        {
            // Shared test for all segment lines: the 041 prefix and 3 as the eighth character.
            return SeForBancoBanrisul(recordString) && recordString.Substring(7, 1) == "3";
        }
    }
}

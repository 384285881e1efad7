/*
 * Builds a Bradesco PIX remittance as a list of fixed-layout records that FileHelpers'
 * MultiRecordEngine writes out: one header, one detail per charge document and one trailer.
 * CrieListaDeRegistros adds them in that order. Each record takes its sequence number from a
 * counter shared across the build, so numbering follows build order. The trailer is built last so
 * it can count and total what is already in the list. A batch containing any non-PIX document is
 * rejected with an exception.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750
{
    public class RemessaBancoBradescoCobPix750 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Last sequence number handed out; it starts at 0, so the first record built (the header)
        /// gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCobPix750()
        {
            LayoutBancario = new BancoBradescoCobPix750Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the three record classes that CrieListaDeRegistros places in the list.
            var engine = new MultiRecordEngine(typeof(BancoBradescoCobPix750Header),
                    typeof(BancoBradescoCobPix750Detalhe1),
                    typeof(BancoBradescoCobPix750Trailer)
                );

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters: the header must take sequence 1, and the trailer must come last
            // because it counts the records already added.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Every document is checked before any detail is added, so a mixed batch throws
            // without producing any detail records.
            var quantidadeDocumentosComModalidadeDiferentePix = ContaCorrenteCobranca.DocumentosCobranca
                                                                                   .Count(x => x.ModalidadeDeBoleto != ModalidadeDeBoletoEnum.Pix);

            if (quantidadeDocumentosComModalidadeDiferentePix > 0)
                throw new Exception($"O layout não permite geração de remessas de documentos como modalide diferente de PIX");

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        /// <summary>
        /// Combines assignor data shared by every detail with per-document data; the agency keeps
        /// only the part before the hyphen, e.g. "1234-5" becomes "1234".
        /// </summary>
        private BancoBradescoCobPix750Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCobPix750Detalhe1()
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ObterContaEmpresa(),
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>().ToString(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                ValorDesconto = documento.ValorDesconto,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ChavePix = documento.ChavePix,
                TipoDeCobranca = "2",
                TipoDeConta = ObterTipoDeConta(),
                IdentificadorDocumento = ObterIdentificacaoDocumento(documento)
            };

            // Interest and fine are filled after construction and keep their default when no
            // matching message exists.
            PreencherJuros(registroDetalhe1, documento);
            PreencherMultas(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreencherMultas(BancoBradescoCobPix750Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only messages aimed at the remittance, alone or together with the boleto, are
            // accepted.
            var destinosDasMensagensAceitas = new List<DestinoMensagenEnum> {
                                                                        DestinoMensagenEnum.BoletoERemessa,
                                                                        DestinoMensagenEnum.Remessa
                                                                    };

            // Picks the first Multa-type message with an accepted destination; any later matches
            // are ignored.
            var mensagemTipoJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosDasMensagensAceitas.Contains(x.DestinoEnum));

            if (mensagemTipoJuros == null)
                return;

            registroDetalhe1.ValorMulta = mensagemTipoJuros.Valor;
        }

        /// <summary>
        /// The PIX TxId becomes the document identifier; the return reader maps
        /// IdentificadorDocumento back to NossoNumero.
        /// </summary>
        private string ObterIdentificacaoDocumento(DocumentoCobranca documento)
        {
            var txId = documento.TxIdPix;
            return txId;
        }

        /// <summary>
        /// Mirrors PreencherMultas but looks for the first Juros-type message.
        /// </summary>
        private void PreencherJuros(BancoBradescoCobPix750Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosDasMensagensAceitas = new List<DestinoMensagenEnum> {
                                                                        DestinoMensagenEnum.BoletoERemessa,
                                                                        DestinoMensagenEnum.Remessa
                                                                    };

            var mensagemTipoJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosDasMensagensAceitas.Contains(x.DestinoEnum));

            if (mensagemTipoJuros == null)
                return;

            registroDetalhe1.ValorJuros = mensagemTipoJuros.Valor;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCobPix750Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Filters on the exact runtime type, so header objects are excluded from the total.
            var todosDetalhes = listaDeRegistros
                                .Where(c => c.GetType() == typeof(BancoBradescoCobPix750Detalhe1))
                                .Cast<BancoBradescoCobPix750Detalhe1>().ToList();
            // Quantidade includes the trailer itself, e.g. with 3 documents the list holds 4
            // records, giving 5, and the trailer's sequence number is also 5 (header 1, details 2
            // to 4).
            var registroTrailler = new BancoBradescoCobPix750Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
                ValorTotal = todosDetalhes.Sum(x => x.ValorDoTitulo),
                Quantidade = listaDeRegistros.Count + 1
            };

            return registroTrailler;
        }

        private BancoBradescoCobPix750Header ObterRegistroHeaderArquivo()
        {
            // Service code labelled as active charging.
            var servicoCobrancaAtiva = "02";
            var registroHeaderArquivo = new BancoBradescoCobPix750Header
            {
                IspbRecebedor = BancoIspb.ObterPor("237").CodigoIspb,

                Operacao = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "PIX",
                TipoDeServico = servicoCobrancaAtiva,

                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ObterContaEmpresa(),
                DataGeracao = DateTime.Today,
                ChavePix = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.ChavePix,
                TipoDeConta = ObterTipoDeConta(),
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
            return registroHeaderArquivo;
        }

        private string ObterContaEmpresa()
        {
            // Account number before the hyphen plus the check digit with symbols removed, e.g.
            // "12345-6" and "6" give "123456".
            string retorno = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();
            return retorno;
        }

        private string ObterTipoDeConta()
        {
            // Defaults to "CACC" and switches to "SVGS" only for savings accounts.
            var tipo = "CACC";

            if (ContaCorrenteCobranca.ContaCedente.TipoConta == TipoContaBancariaEnum.ContaPoupanca)
            {
                tipo = "SVGS";
            }
            return tipo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments the shared counter and returns the new value, so every call consumes a
            // number.
            int sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other value to "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }
    }
}

/*
 * Remessa generator bound to the Pix API layout, which has no file format: both the engine factory
 * and the record list throw an Exception, so any remessa generation through this class fails.
 */
using System;
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.PixApi;

public class RemessaBancoBradescoCobPixApi : BaseGerarArquivoRemessaCobranca
{
    public RemessaBancoBradescoCobPixApi()
    {
        LayoutBancario = new BancoBradescoCobPixApiLayout();
    }

    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
        throw new Exception("Remessa não implementada para esse Layout");
    }

    protected override IEnumerable CrieListaDeRegistros()
    {
        throw new Exception("Remessa não implementada para esse Layout");
    }
}

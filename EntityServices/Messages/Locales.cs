namespace Telravex.Acs.Services.Messages.Locales
{
    public class GetLocaleRequest
    {
    }

    public class GetLocalesAllRequest
    {
    }

    public class GetLocalesByShopRequest
    {
    }

    public class GetOrCreateLocaleByCodeRequest
    {
    }

    public class LocaleResponse
    {
    }

    public class LocalesResponse
    {
    }
}

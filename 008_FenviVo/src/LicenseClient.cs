/*
 * Queries a remote license endpoint over HTTP GET with this machine's identifier and turns the
 * JSON reply into integer status codes. Each method builds a key=value query string, appends it to
 * a base address taken from StringTable and deserializes the body into ApiResponse. Kontrol keeps
 * its reply in a static field that all instances share, and it hands messages to iyr before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Brineria.Component.Formlar;
using DevExpress.XtraEditors;
using Brineria.Data;
using System.Net.Http.Json;
using Brineria.Data.Araclar;

public sealed partial class LicenseClient {

    /// <summary>
    /// Static, so the latest Kontrol reply is shared by every instance and overwritten on each
    /// call.
    /// </summary>
    private static ApiResponse response;
    /// <summary>
    /// Read once when the instance is built; both requests send this same value.
    /// </summary>
    private string machineId = MachineIdProvider.ewo();

    public LicenseClient()
    {
       
    }

    /// <summary>
    /// Sends only the machine identifier to a different endpoint than Kontrol. The parsed reply is
    /// not stored and any exception is caught, so the caller sees only that the task completed.
    /// </summary>
    public async Task SendRequest()
    {
        using (var httpClient = new HttpClient())
        {
            try
            {
                
                var requestData = new Dictionary<string, string>
                {
                    { StringTable.eot(-684785337), machineId }
                };

             
                // Pairs become key=value joined by the table separator; a single pair gives just
                // key=value with no separator.
                string query = string.Join(StringTable.eot(-684785335), requestData.Select(x => $"{x.Key}={x.Value}")); 
                string uri = StringTable.eot(-684785396) + StringTable.eot(-684785295) + query;

                await httpClient.GetFromJsonAsync<ApiResponse>(uri);
                
            }
            catch
            {
              
            }
        }
    }
  
    /// <summary>
    /// Returns 0 when the license is accepted and 1 when there is no internet. It returns 2 or 9
    /// for specific rejection messages and 3 for every other outcome, such as a null reply, an
    /// unknown message or an exception.
    /// </summary>
    public async Task<int> Kontrol(int number)
    {

        // Checked before any HTTP work, so an offline machine gets 1 without a request being made.
        if (InternetKontrol.InternetVarmi() == false)
            return 1;

        using (var httpClient = new HttpClient())
        {
            try
            {
               
                // Sends the machine id, the running product version and the caller's number.
                var requestData = new Dictionary<string, string>
                {
                    { StringTable.eot(-684785337), machineId },
                    { StringTable.eot(-684785231), Application.ProductVersion.ToString() },
                    { StringTable.eot(-684785245), number.ToString() }
                };

                
                string query = string.Join(StringTable.eot(-684785335), requestData.Select(x => $"{x.Key}={x.Value}")); 
                string uri = StringTable.eot(-684785287) + StringTable.eot(-684785295) + query;

                response = await httpClient.GetFromJsonAsync<ApiResponse>(uri);

                if (response == null)
                    return 3;


                // Only Durum values 0 and 1 are handled; any other value falls through to the
                // final return 3.
                switch (response.Durum)
                {
                    case 0:
                    {
                        string mesaj = response.Mesaj;

                        // Messages are compared by exact string equality, and the first match
                        // wins. Each match passes its own table text to iyr before returning.
                        if (mesaj == StringTable.eot(-684785216))
                        {
                            iyr(StringTable.eot(-684784123));
                            return 9;
                        }

                        if (mesaj == StringTable.eot(-684785154))
                        {
                            iyr(StringTable.eot(-684783948));
                            return 2;
                        }

                        if (mesaj == StringTable.eot(-684785184))
                        {
                            iyr(StringTable.eot(-684783821));
                            return 2;
                        }

                        if (mesaj == StringTable.eot(-684784107))
                        {
                            iyr(StringTable.eot(-684783742));
                            return 2;
                        }

                        if (mesaj == StringTable.eot(-684785197))
                        {
                            iyr(StringTable.eot(-684784585));
                            return 2;
                        }

                        return 3;
                    }

                    case 1:
                    {
                        // The same message that gives 2 under Durum 0 gives 3 here.
                        if (response.Mesaj == StringTable.eot(-684785197))
                            return 3;
                        return 0;
                    }
                }

            }
            catch (HttpRequestException ex)
            {                    
                // HttpRequestException and other exceptions get different table prefixes, and both
                // paths return 3.
                iyr(StringTable.eot(-684784534) + ex.Message);
                return 3;
            }
            catch (Exception ex)
            {
                iyr(StringTable.eot(-684784471) + ex.Message);
                return 3;
            }
        }

        return 3;    
    }
}

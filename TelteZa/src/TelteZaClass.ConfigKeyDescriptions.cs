/*
 * Looks up a readable description for a key string by comparing it against a fixed list of key
 * strings and returning the description string paired with the one that matches. Both sides of
 * every pair come from StringResources.ReadString by numeric id, so the table of keys and texts
 * lives in the resources and not in literals here. The one method, getKeydescription, reads no
 * fields of TelteZaClass and needs no setup or call order: a caller passes a key and gets a string
 * back. A key that matches nothing is handed back unchanged, so callers can show the result
 * without first checking whether a description exists.
 */
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Web;
using System.ServiceModel;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;

using clientlevel;

using ldNSDLDLL;

using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;


using Ionic.Zip;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;

using App.Models;
namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Finds the description with a linear if/else-if chain of 69 key tests, checked from top
        /// to bottom, and stops at the first one that matches. The == operator on strings is
        /// ordinal and case-sensitive, with no trimming, so "Key", "key" and "key " are three
        /// different inputs and only an exact match picks a description. The result is the
        /// description read for the matching branch, or lcKey itself when no branch matches.
        /// </summary>
        public string getKeydescription(string lcKey) {
            // This starting value is never returned, because every branch below and the final else
            // all assign lcReturn before the single return.
            string lcReturn = "";
            // Each test calls ReadString again on every call of this method, because nothing is
            // cached here. A key found near the top costs only a few reads, while a key that
            // matches nothing costs all 69 reads and comparisons before it reaches the else. If
            // two key ids ever read to the same string, only the earlier branch can match and the
            // later description is never returned.
            if (lcKey == StringResources.ReadString(53310))
            {
                // Each description id sits directly under the key test it belongs to. When a pair
                // is changed, the key id and the description id must be edited together, or one
                // key will return another key's text.
                lcReturn = StringResources.ReadString(174454);
            }
            else if (lcKey == StringResources.ReadString(53947))
            {
                lcReturn = StringResources.ReadString(174521);
            }
            else if (lcKey == StringResources.ReadString(53982))
            {
                lcReturn = StringResources.ReadString(174576);
            }
            else if (lcKey == StringResources.ReadString(173272))
            {
                lcReturn = StringResources.ReadString(174639);
            }
            else if (lcKey == StringResources.ReadString(2776))
            {
                // Worked example: if lcKey equals the string read for id 2776, the five tests
                // above it fail, this is the sixth test, and it matches. The method then returns
                // the string read for id 174712, and the remaining tests are never evaluated.
                lcReturn = StringResources.ReadString(174712);
            }
            else if (lcKey == StringResources.ReadString(2927))
            {
                lcReturn = StringResources.ReadString(174773);
            }
            else if (lcKey == StringResources.ReadString(2956))
            {
                lcReturn = StringResources.ReadString(174822);
            }
            else if (lcKey == StringResources.ReadString(2809))
            {
                lcReturn = StringResources.ReadString(174879);
            }
            else if (lcKey == StringResources.ReadString(2985))
            {
                lcReturn = StringResources.ReadString(174940);
            }
            else if (lcKey == StringResources.ReadString(3014))
            {
                lcReturn = StringResources.ReadString(174989);
            }
            else if (lcKey == StringResources.ReadString(175046))
            {
                lcReturn = StringResources.ReadString(175087);
            }
            else if (lcKey == StringResources.ReadString(175172))
            {
                lcReturn = StringResources.ReadString(175203);
            }
            else if (lcKey == StringResources.ReadString(175258))
            {
                lcReturn = StringResources.ReadString(175277);
            }
            else if (lcKey == StringResources.ReadString(175328))
            {
                lcReturn = StringResources.ReadString(175343);
            }
            else if (lcKey == StringResources.ReadString(32786))
            {
                lcReturn = StringResources.ReadString(175406);
            }
            else if (lcKey == StringResources.ReadString(32801))
            {
                lcReturn = StringResources.ReadString(175443);
            }
            else if (lcKey == StringResources.ReadString(32820))
            {
                lcReturn = StringResources.ReadString(175484);
            }
            else if (lcKey == StringResources.ReadString(32847))
            {
                lcReturn = StringResources.ReadString(175535);
            }
            else if (lcKey == StringResources.ReadString(175584))
            {
                lcReturn = StringResources.ReadString(175613);
            }
            else if (lcKey == StringResources.ReadString(27706))
            {
                // The chain does not group the pairs by any rule visible here; lookup depends only
                // on the order of the tests. Moving a pair earlier or later changes the result
                // only when two keys read to the same string.
                lcReturn = StringResources.ReadString(175765);
            }
            else if (lcKey == StringResources.ReadString(175878))
            {
                lcReturn = StringResources.ReadString(175907);
            }
            else if (lcKey == StringResources.ReadString(176000))
            {
                lcReturn = StringResources.ReadString(176019);
            }
            else if (lcKey == StringResources.ReadString(68350))
            {
                lcReturn = StringResources.ReadString(176110);
            }
            else if (lcKey == StringResources.ReadString(68381))
            {
                lcReturn = StringResources.ReadString(176165);
            }
            else if (lcKey == StringResources.ReadString(68412))
            {
                lcReturn = StringResources.ReadString(176218);
            }
            else if (lcKey == StringResources.ReadString(176285))
            {
                lcReturn = StringResources.ReadString(176304);
            }
            else if (lcKey == StringResources.ReadString(176343))
            {
                lcReturn = StringResources.ReadString(176372);
            }
            else if (lcKey == StringResources.ReadString(2842))
            {
                lcReturn = StringResources.ReadString(176433);
            }
            else if (lcKey == StringResources.ReadString(2873))
            {
                lcReturn = StringResources.ReadString(176496);
            }
            else if (lcKey == StringResources.ReadString(2900))
            {
                lcReturn = StringResources.ReadString(176547);
            }
            else if (lcKey == StringResources.ReadString(95416))
            {
                lcReturn = StringResources.ReadString(176596);
            }
            else if (lcKey == StringResources.ReadString(95447))
            {
                lcReturn = StringResources.ReadString(176728);
            }
            else if (lcKey == StringResources.ReadString(53349))
            {
                lcReturn = StringResources.ReadString(176809);
            }
            else if (lcKey == StringResources.ReadString(53380))
            {
                lcReturn = StringResources.ReadString(176894);
            }
            else if (lcKey == StringResources.ReadString(53399))
            {
                lcReturn = StringResources.ReadString(176943);
            }
            else if (lcKey == StringResources.ReadString(53426))
            {
                lcReturn = StringResources.ReadString(176994);
            }
            else if (lcKey == StringResources.ReadString(27739))
            {
                lcReturn = StringResources.ReadString(177035);
            }
            else if (lcKey == StringResources.ReadString(177183))
            {
                lcReturn = StringResources.ReadString(177222);
            }
            else if (lcKey == StringResources.ReadString(4436))
            {
                lcReturn = StringResources.ReadString(177319);
            }
            else if (lcKey == StringResources.ReadString(177422))
            {
                lcReturn = StringResources.ReadString(177461);
            }
            else if (lcKey == StringResources.ReadString(177540))
            {
                lcReturn = StringResources.ReadString(177583);
            }
            else if (lcKey == StringResources.ReadString(177664))
            {
                lcReturn = StringResources.ReadString(177705);
            }
            else if (lcKey == StringResources.ReadString(177794))
            {
                lcReturn = StringResources.ReadString(177833);
            }
            else if (lcKey == StringResources.ReadString(177912))
            {
                lcReturn = StringResources.ReadString(177955);
            }
            else if (lcKey == StringResources.ReadString(178036))
            {
                lcReturn = StringResources.ReadString(178077);
            }
            else if (lcKey == StringResources.ReadString(178166))
            {
                lcReturn = StringResources.ReadString(178189);
            }
            else if (lcKey == StringResources.ReadString(153951))
            {
                // The pairs in the middle of the chain follow the same pattern as the first:
                // compare with ==, then assign one description. None of them changes any other
                // variable or breaks out early, so a new pair can go anywhere before the final
                // else without side effects.
                lcReturn = StringResources.ReadString(178236);
            }
            else if (lcKey == StringResources.ReadString(148472))
            {
                lcReturn = StringResources.ReadString(178353);
            }
            else if (lcKey == StringResources.ReadString(148309))
            {
                lcReturn = StringResources.ReadString(178503);
            }
            else if (lcKey == StringResources.ReadString(178653))
            {
                lcReturn = StringResources.ReadString(178676);
            }
            else if (lcKey == StringResources.ReadString(178721))
            {
                lcReturn = StringResources.ReadString(178738);
            }
            else if (lcKey == StringResources.ReadString(178777))
            {
                lcReturn = StringResources.ReadString(178802);
            }
            else if (lcKey == StringResources.ReadString(178895))
            {
                lcReturn = StringResources.ReadString(178914);
            }
            else if (lcKey == StringResources.ReadString(179041))
            {
                lcReturn = StringResources.ReadString(179068);
            }
            else if (lcKey == StringResources.ReadString(179204))
            {
                lcReturn = StringResources.ReadString(179253);
            }
            else if (lcKey == StringResources.ReadString(179326))
            {
                lcReturn = StringResources.ReadString(179347);
            }
            else if (lcKey == StringResources.ReadString(179390))
            {
                lcReturn = StringResources.ReadString(179409);
            }
            else if (lcKey == StringResources.ReadString(179528))
            {
                lcReturn = StringResources.ReadString(179587);
            }
            else if (lcKey == StringResources.ReadString(179733))
            {
                lcReturn = StringResources.ReadString(179758);
            }
            else if (lcKey == StringResources.ReadString(179817))
            {
                lcReturn = StringResources.ReadString(179854);
            }
            else if (lcKey == StringResources.ReadString(179943))
            {
                lcReturn = StringResources.ReadString(179986);
            }
            else if (lcKey == StringResources.ReadString(180055))
            {
                lcReturn = StringResources.ReadString(180098);
            }
            else if (lcKey == StringResources.ReadString(180167))
            {
                lcReturn = StringResources.ReadString(180206);
            }
            else if (lcKey == StringResources.ReadString(180271))
            {
                lcReturn = StringResources.ReadString(180294);
            }
            else if (lcKey == StringResources.ReadString(180359))
            {
                lcReturn = StringResources.ReadString(180390);
            }
            else if (lcKey == StringResources.ReadString(154544))
            {
                lcReturn = StringResources.ReadString(180572);
            }
            else if (lcKey == StringResources.ReadString(180710))
            {
                lcReturn = StringResources.ReadString(180749);
            }
            else if (lcKey == StringResources.ReadString(148789))
            {
                lcReturn = StringResources.ReadString(180870);
            }
            else if (lcKey == StringResources.ReadString(181012))
            {
                // When this last key matches, its description replaces the starting value, just as
                // in every earlier branch.
                lcReturn = StringResources.ReadString(181061);
            }
            else {
                // Fallback for any key that matches none of the 69 tests, which includes unknown
                // keys and keys that differ only in case or spacing. The input is returned as it
                // is. A null lcKey equals none of the resource strings unless a read returns null,
                // so in that case the method returns null.
                lcReturn = lcKey;
            }
            // This is the single exit point, and no exception is caught here. Whatever ReadString
            // throws for a bad id passes straight to the caller, and no partly built result is
            // returned.
            return lcReturn;
        }
    }
}

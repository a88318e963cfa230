/*
 * Declares ExcelSQL in Server.Git, a class with no members.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Server.SQL;
using Server.System;

namespace Server.Git {
    public class ExcelSQL {
    }
}

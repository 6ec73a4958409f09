// Stand-in for the environment web service: permissions on package definitions and organization roles.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Tekla.Environment.Api.ContractTypes;

namespace EnvironmentServer;

public partial class StandInServer
{
    private readonly List<PermissionResponseBody> permissions = new();
    private readonly List<OrganizationRoleApiData> roles = new();

    /// <summary>
    /// One permission per resource and entity (a user, else a group, else an organization); a new
    /// assignment replaces the old one.
    /// </summary>
    private Reply Permissions(Request request, string[] s)
    {
        if (s.Length == 0)
        {
            request.Expect("POST", true);
            var body = request.Body<PermissionRequestBody>();
            Find(packageDefinitions, body.ResourceId, "Package definition");
            string entityType = body.UserId != null ? "User" : body.GroupId != null ? "Group" : body.OrganizationId != null ? "Organization" : throw new HttpError(400, "A user, group or organization is required");
            var permission = new PermissionResponseBody
            {
                ResourceId = body.ResourceId,
                EntityId = body.UserId ?? body.GroupId ?? body.OrganizationId,
                PermissionLevel = JsonSerializer.Serialize(new Dictionary<string, string> { ["Use"] = body.PermissionLevel == PermissionLevel.Use ? "Available" : "NotAvailable" }),
                Details = JsonSerializer.Serialize(new Dictionary<string, string> { ["EntityType"] = entityType, ["Constraints"] = body.Constraints }),
            };
            permissions.RemoveAll(p => p.ResourceId == permission.ResourceId && p.EntityId == permission.EntityId);
            permissions.Add(permission);
            return Reply.Json(permission);
        }

        if (request.Method == "GET")
        {
            request.Expect("GET", s.Length == 1);
            return Reply.Json(permissions.Where(p => p.ResourceId == s[0]).ToList());
        }

        request.Expect("DELETE", s.Length == 1);
        var delete = request.Body<DeletePermissionRequestBody>();
        var entities = new[] { delete.UserId, delete.GroupId, delete.OrganizationId, delete.ManualEntityId }.Where(e => e != null).ToList();
        if (permissions.RemoveAll(p => p.ResourceId == s[0] && entities.Contains(p.EntityId)) == 0)
        {
            throw new HttpError(404, "No permission of " + string.Join(", ", entities) + " on " + s[0]);
        }

        return Reply.Text("");
    }

    /// <summary>
    /// A user holds one role per organization; GET /roles tells whether the caller is an Admin
    /// anywhere.
    /// </summary>
    private Reply Roles(Request request, string[] s)
    {
        if (s.Length == 0 && request.Method == "GET")
        {
            return Reply.Json(roles.Any(r => r.UserId == current.UserId && r.Role == "Admin") ? UserRole.Admin : UserRole.User);
        }

        if (s.Length == 0)
        {
            request.Expect("POST", true);
            var role = request.Body<OrganizationRoleApiData>();
            roles.RemoveAll(r => r.UserId == role.UserId && r.OrganizationId == role.OrganizationId);
            roles.Add(role);
            return Reply.Json(role);
        }

        if (s.Length == 1)
        {
            request.Expect("GET", s[0] == "user");
            return Reply.Json(roles.Where(r => r.UserId == current.UserId).Select(r => new RoleApiData { OrganizationId = r.OrganizationId, Role = r.Role }).ToList());
        }

        if (s.Length == 2)
        {
            request.Expect("GET", s[0] == "organization");
            return Reply.Json(roles.Where(r => r.OrganizationId == s[1]).ToList());
        }

        request.Expect(request.Method == "PATCH" ? "PATCH" : "DELETE", s.Length == 4 && s[0] == "user" && s[2] == "organization");
        OrganizationRoleApiData held = roles.FirstOrDefault(r => r.UserId == s[1] && r.OrganizationId == s[3]) ?? throw new HttpError(404, "No role of " + s[1] + " in " + s[3]);
        if (request.Method == "DELETE")
        {
            roles.Remove(held);
            return Reply.Text("");
        }

        held.Role = request.Body<RoleUpdateRequestBody>().Role ?? held.Role;
        return Reply.Json(new RoleApiData { OrganizationId = held.OrganizationId, Role = held.Role });
    }
}

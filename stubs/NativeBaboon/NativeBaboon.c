/* Stand-in for the native NativeBaboon library, whose source is not to be had:
   only convert_to_baboon, which BaboonApp's NativeBaboonWrapper imports. */
#include <stdlib.h>
#include <string.h>

/* Returns a new malloc'd string, "Baboon says: " and the input; the caller's
   marshaller frees it. A NULL input gives NULL. */
char *convert_to_baboon(const char *input)
{
    static const char prefix[] = "Baboon says: ";
    char *result;

    if (input == NULL)
        return NULL;
    result = malloc(sizeof prefix + strlen(input));
    strcpy(result, prefix);
    strcat(result, input);
    return result;
}
